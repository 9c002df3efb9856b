/*
 * Shows the family trees behind the studies selected in a list view as a checkable tree, and on
 * continue turns the checkmarks back into list view selection. When the tab loads, each list view
 * item's study info is folded into a Guid-keyed matrix of elements, linked parent to child through
 * each study's ancestor chain and archive entries. From each selected study the matrix is walked
 * up to its root, and one tree per distinct root is built recursively downward. Studies known only
 * through another study's links appear as placeholder nodes tagged with a date instead of a list
 * view item. The same matrix serves the sibling sorter and the date shown when a node is selected,
 * so it must be filled before either runs.
 */
namespace CfmUI.Dialogs
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CfmShared.Data;
    using CfmUI.CustomControls;
    using CfmUI.Properties;
    using NLog;

    public class CfmPopupTabSessionHistory : CfmPopupTab
    {
        /// <summary>
        /// Reports study elements that are linked to two different parents while the matrix is
        /// filled.
        /// </summary>
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        private class TreeViewNodeSorter : IComparer
        {
            private Dictionary<Guid, DiagonalElement> matrix;

            public TreeViewNodeSorter(Dictionary<Guid, DiagonalElement> matrix)
            {
                this.matrix = matrix;
            }

            public int Compare(object x, object y)
            {
                TreeNode tx = x as TreeNode;
                TreeNode ty = y as TreeNode;

                if ((tx.Parent == null && ty.Parent == null) || (tx.Parent == null && ty.Parent != null) || (tx.Parent != null && ty.Parent == null))
                {
                    return 0;  // To preserve parent order of root elements just sort them as if they are the same
                }

                if (tx.Parent != ty.Parent)
                {
                    return 0;  // Not neighbours
                }

                // Both nodes are siblings here, so the one with the earlier matrix date gives a
                // negative result and goes first.
                return GetNodeDate(tx, this.matrix).CompareTo(GetNodeDate(ty, this.matrix));
            }
        }

        /// From the study info, it can read out GUID and ancestors. since the ListView contains all study infos, 
        /// SessionHistoryCM can get every node of a family tree by going through the ListView by iterating through the ListView, 
        /// assigning each child to the parents, adding it to the matrix. As for the selected study info, in the end, 
        /// it builds a tree by excluding the unselected nodes, start from the root, we traverse down the tree from the root to get the descendants.
        private class DiagonalElement
        {
            public Guid Guid
            {
                get;
                private set;
            }

            /// <summary>
            /// Empty until AddPair records the first parent; an empty value marks a root for
            /// GetRoot.
            /// </summary>
            public Guid DirectAncestor
            {
                get;
                set;
            }

            /// <summary>
            /// Child Guids added by AddPair; HashSet enumeration order is not defined, so siblings
            /// are ordered afterwards by the node sorter.
            /// </summary>
            public HashSet<Guid> Descendants
            {
                get;
                private set;
            }

            /// <summary>
            /// Null for a study seen only in another study's ancestor or archive list;
            /// SubtreeFromRoot then shows a placeholder node.
            /// </summary>
            public ListViewItem Data
            {
                get;
                set;
            }

            /// <summary>
            /// Added to the image offset in SubtreeFromRoot to pick the icon, so its integer value
            /// must index within one half of the image list.
            /// </summary>
            public ECfmStudyOrigin KnownOrigin
            {
                get;
                set;
            }

            /// <summary>
            /// Comes from whichever source created the element first; AddToMatrix keeps it when a
            /// list view item arrives later, and GetNodeDate reads it for sorting and display.
            /// </summary>
            public DateTime LastModified
            {
                get;
                private set;
            }


            public DiagonalElement(Guid self, ECfmStudyOrigin knownOrigin, DateTime lastModified)
            {
                this.Guid = self;
                this.DirectAncestor = System.Guid.Empty;
                this.Descendants = new HashSet<Guid>();
                this.KnownOrigin = knownOrigin;
                this.LastModified = lastModified;
            }

            /// <summary>
            /// Requires the item's Tag to be a CfmStudyInfo, since its origin is read through
            /// StudyInfoFromLvi before the body runs.
            /// </summary>
            public DiagonalElement(Guid self, ListViewItem data, DateTime lastModified)
                : this(self, StudyInfoFromLvi(data).StudyOrigin, lastModified)
            {
                this.Data = data;
                this.KnownOrigin = StudyInfoFromLvi(data).StudyOrigin;
            }
        }

        /// <summary>
        /// Filled by AddToMatrix during OnLoad; shared with the node sorter and the selection
        /// handler, which look up dates in it.
        /// </summary>
        private Dictionary<Guid, DiagonalElement> matrix = new Dictionary<Guid, DiagonalElement>();

        /// <summary>
        /// Items reached through these collections are referenced by tree node tags and get their
        /// Selected flag changed on continue.
        /// </summary>
        private System.Windows.Forms.ListView.ListViewItemCollection allItems;
        private System.Windows.Forms.ListView.SelectedListViewItemCollection selectedItems;
        private IContainer components;
        private TreeView treeView;
        private ImageList origins;
        protected CfmRecordingWizardButton continueButton;
        private Panel panelDetails;
        private Label labelStudyLastModified;
        private Label label1;

        /// <summary>
        /// Leaves both collections null, so OnLoad builds no tree.
        /// </summary>
        public CfmPopupTabSessionHistory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only references are stored, so selection changes made on continue land on the caller's
        /// list view items.
        /// </summary>
        public CfmPopupTabSessionHistory(System.Windows.Forms.ListView.ListViewItemCollection allItems, System.Windows.Forms.ListView.SelectedListViewItemCollection selectedItems)
            : this()
        {
            this.allItems = allItems;
            this.selectedItems = selectedItems;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // With no selection there is nothing to root a tree on, so the tree view stays empty.
            if (this.allItems != null && this.selectedItems != null && this.selectedItems.Count > 0)
            {
                BuildByNeighborhood();
            }
        }

        private void BuildByNeighborhood()
        {
            // Every item is linked in before any root is looked up, because links for a study can
            // come from other items' ancestor or archive lists.
            foreach (ListViewItem lvi in this.allItems)
            {
                AddToMatrix(this.matrix, lvi);
            }

            HashSet<Guid> roots = new HashSet<Guid>();
            HashSet<Guid> selectedLookup = new HashSet<Guid>();
            foreach (ListViewItem lvi in this.selectedItems)
            {
                Guid g = StudyInfoFromLvi(lvi).Guid;
                selectedLookup.Add(g);
                // Several selected studies in one family resolve to the same root and so share one
                // tree; GetRoot needs the Guid to be a matrix key, which the loop above ensures
                // for studies in allItems.
                Guid root = GetRoot(this.matrix, g, new HashSet<Guid>());
                if (!roots.Contains(root))
                {
                    roots.Add(root);  // Roots being unique
                }
            }

            foreach (Guid rootGuid in roots)
            {
                TreeNode rootNode = SubtreeFromRoot(this.matrix, rootGuid, selectedLookup, new HashSet<Guid>());
                rootNode.ExpandAll();  // Only the part of the family tree with checkmarks is expanded. The rest is collapsed
                this.treeView.Nodes.Add(rootNode);
            }

            this.treeView.TreeViewNodeSorter = new TreeViewNodeSorter(this.matrix);
        }

        /// <summary>
        /// Consumes the matrix filled by AddToMatrix() and recursevly builds a tree with the specified visibility
        /// </summary>
        private TreeNode SubtreeFromRoot(Dictionary<Guid, DiagonalElement> matrix, Guid rootGuid, HashSet<Guid> selectedLookup, HashSet<Guid> visitedGuids)
        {
            // Placeholder text showing the bare Guid, replaced below when a list view item is
            // known.
            TreeNode rootNode = new TreeNode(String.Format("? {0}", rootGuid));
            DiagonalElement rootItem = matrix[rootGuid];
            // Nodes without a list view item use the second half of the image list: the offset
            // equals the number of origin values, so with four values an origin cast to 2 gives
            // image 2 with data and 6 without.
            int imageOffset = Enum.GetValues(typeof(ECfmStudyOrigin)).Length;
            if (rootItem.Data != null)
            {
                imageOffset = 0;
                rootNode.Text = rootItem.Data.Text;
                // A node starts checked only if its study was selected in the list view.
                rootNode.Checked = selectedLookup.Contains(StudyInfoFromLvi(rootItem.Data).Guid);
                rootNode.Tag = rootItem.Data;  // Save a reference to the listview item so that we can locate it back when checked
            }
            else
            {
                // The Tag is either a ListViewItem or a DateTime; GetNodeDate and
                // SelectCorrespondingListViewItems rely on that.
                rootNode.Tag = rootItem.LastModified;  // No data means no data eh
            }

            rootNode.SelectedImageIndex = rootNode.ImageIndex = imageOffset + (int)rootItem.KnownOrigin;
            // Each Guid is expanded at most once per tree through visitedGuids, which ends the
            // recursion even if the links form a loop.
            foreach (Guid descendant in rootItem.Descendants)
            {
                if (!visitedGuids.Contains(descendant))
                {
                    visitedGuids.Add(descendant);
                    rootNode.Nodes.Add(SubtreeFromRoot(matrix, descendant, selectedLookup, visitedGuids));
                }
            }

            return rootNode;
        }

        /// <summary>
        /// Follows DirectAncestor upward: for C whose parent is B whose parent is A with none, it
        /// returns A; if the chain loops, it returns the first element reached a second time.
        /// </summary>
        private Guid GetRoot(Dictionary<Guid, DiagonalElement> matrix, Guid guid, HashSet<Guid> visitedGuids)
        {
            DiagonalElement element = matrix[guid];
            if (element.DirectAncestor == System.Guid.Empty || visitedGuids.Contains(element.Guid))
            {
                return element.Guid;  // We have found the root
            }
            else
            {
                visitedGuids.Add(element.Guid);
                return GetRoot(matrix, element.DirectAncestor, visitedGuids);
            }
        }

        private void AddToMatrix(Dictionary<Guid, DiagonalElement> matrix, ListViewItem listViewItem)
        {
            // A direct cast, so an item whose Tag is not a CfmStudyInfo throws here.
            CfmStudyInfo thisInfo = (CfmStudyInfo)listViewItem.Tag;
            DiagonalElement thisElement = null;

            // An earlier item may already have created this element as a placeholder through its
            // links; the list view item and origin are attached to it, but its date is kept.
            if (matrix.TryGetValue(thisInfo.Guid, out thisElement))
            {
                thisElement.Data = listViewItem;
                thisElement.KnownOrigin = thisInfo.StudyOrigin;
            }
            else
            {
                matrix.Add(thisInfo.Guid, new DiagonalElement(thisInfo.Guid, listViewItem, thisInfo.LastModified));
            }

            if (thisInfo.Ancestors != null && thisInfo.Ancestors.Length > 0)
            {
                Guid descendantGuid = thisInfo.Guid;
                ECfmStudyOrigin descendantOrigin = thisInfo.StudyOrigin;
                DateTime descendantLastModified = thisInfo.LastModified;
                // Walked from last to first, so the last entry is the direct parent and each
                // earlier entry the parent of the next: for C with ancestors [A, B], the pairs are
                // B over C, then A over B.
                for (int i = thisInfo.Ancestors.Length - 1; i >= 0; i--)
                {
                    Guid ancestorGuid = thisInfo.Ancestors[i].StudyGuid;
                    ECfmStudyOrigin ancestorOrigin = thisInfo.Ancestors[i].ItemOrigin;
                    DateTime ancestorLastModified = thisInfo.Ancestors[i].TimeStamp.DataVersionDateTime;

                    AddPair(matrix, ancestorGuid, ancestorOrigin, ancestorLastModified, descendantGuid, descendantOrigin, descendantLastModified);
                    // Only the Guid moves up; the descendant origin and date passed later go
                    // unused, because that element already exists after the previous AddPair.
                    descendantGuid = ancestorGuid;
                }
            }

            if (thisInfo.Archives != null)
            {
                for (int a = 0; a < thisInfo.Archives.Length; a++)
                {
                    // Each archive becomes a child of this study; the CreationDateTimeUtc passed
                    // for the parent goes unused because this study is already in the matrix.
                    AddPair(matrix, thisInfo.Guid, thisInfo.StudyOrigin, thisInfo.CreationDateTimeUtc, thisInfo.Archives[a].StudyGuid, thisInfo.Archives[a].ItemOrigin, thisInfo.Archives[a].TimeStamp.DataVersionDateTime);
                }
            }
        }

        /// <summary>
        /// Records one parent-to-child link and creates either end as a placeholder if missing, so
        /// every Guid held in Descendants or DirectAncestor is also a matrix key.
        /// </summary>
        private void AddPair(Dictionary<Guid, DiagonalElement> matrix, Guid ancestorGuid, ECfmStudyOrigin ancestorOrigin, DateTime ancestorLastModified, Guid descendantGuid, ECfmStudyOrigin descendantOrigin, DateTime descendantLastModified)
        {
            DiagonalElement parentElement = null;

            // Add this connection between ancestor and descendant to the ancestor
            if (matrix.TryGetValue(ancestorGuid, out parentElement))
            {
                if (!parentElement.Descendants.Contains(descendantGuid))
                {
                    parentElement.Descendants.Add(descendantGuid);
                }
            }
            else
            {
                parentElement = new DiagonalElement(ancestorGuid, ancestorOrigin, ancestorLastModified);
                parentElement.Descendants.Add(descendantGuid);
                matrix.Add(ancestorGuid, parentElement);
            }

            // The first parent recorded is kept; a later, different one is only logged, although
            // its Descendants still holds the child, so the child may appear under it as well.
            if (matrix.TryGetValue(descendantGuid, out parentElement))
            {
                if (parentElement.DirectAncestor == Guid.Empty)
                {
                    parentElement.DirectAncestor = ancestorGuid;  // Register this ancestor
                }
                else if (parentElement.DirectAncestor != ancestorGuid)
                {
                    log.Error("An element with guid {0} has two different ancestors {1} and later {2}", parentElement.Guid, parentElement.DirectAncestor, ancestorGuid);
                }
            }
            else
            {
                parentElement = new DiagonalElement(descendantGuid, descendantOrigin, descendantLastModified);
                parentElement.DirectAncestor = ancestorGuid;
                matrix.Add(descendantGuid, parentElement);
            }
        }

        private static CfmStudyInfo StudyInfoFromLvi(ListViewItem container)
        {
            return (container.Tag as CfmStudyInfo);
        }

        /// <summary>
        /// Selection is pushed back before FireOkClick, so the list view already reflects the
        /// checkmarks when the OK notification is raised.
        /// </summary>
        private void continueButton_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in this.treeView.Nodes)
            {
                this.SelectCorrespondingListViewItems(node);
            }

            this.FireOkClick(this);
        }

        /// <summary>
        /// Depth first over the whole subtree; placeholder nodes tagged with a DateTime change no
        /// selection, but their children are still visited.
        /// </summary>
        private void SelectCorrespondingListViewItems(TreeNode node)
        {
            if (node.Tag is ListViewItem && node.Checked)
            {
                ((ListViewItem)node.Tag).Selected = true;
            }
            else if (node.Tag is ListViewItem && !node.Checked)
            {
                ((ListViewItem)node.Tag).Selected = false; // Have to have this explicitly or a parent that got selected earlier will make its children not get deselected too
            }

            foreach (TreeNode childNode in node.Nodes)
            {
                this.SelectCorrespondingListViewItems(childNode);
            }
        }

        /// <summary>
        /// Nodes with a list view item take their date from the matrix element, not the study info,
        /// so a study first seen as another's ancestor shows that ancestor entry's timestamp.
        /// </summary>
        private static DateTime GetNodeDate(TreeNode node, Dictionary<Guid, DiagonalElement> matrix)
        {
            if (node.Tag is ListViewItem)
            {
                CfmStudyInfo tagInfo = StudyInfoFromLvi((ListViewItem)node.Tag);
                return matrix[tagInfo.Guid].LastModified;
            }
            else
            {
                return (DateTime)node.Tag;  // Null references will crash here
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Uses the caption held by label1 as prefix and shows the node's date converted to
            // local time.
            this.labelStudyLastModified.Text = this.label1.Text + ": " + GetNodeDate(e.Node, this.matrix).ToLocalTime().ToString();
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the list view collections belong to
            // the caller.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmPopupTabSessionHistory));
            this.treeView = new System.Windows.Forms.TreeView();
            this.origins = new System.Windows.Forms.ImageList(this.components);
            this.continueButton = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.panelDetails = new System.Windows.Forms.Panel();
            this.labelStudyLastModified = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.panelDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.okOrCancelButton, "okOrCancelButton");
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.continueButton);
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.continueButton, 0);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.panelDetails);
            this.contentPanel.Controls.Add(this.treeView);
            // 
            // treeView
            // 
            this.treeView.CheckBoxes = true;
            this.treeView.HideSelection = false;
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.ImageList = this.origins;
            this.treeView.Name = "treeView";
            this.treeView.ShowRootLines = false;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // origins
            // 
            this.origins.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("origins.ImageStream")));
            this.origins.TransparentColor = System.Drawing.Color.Transparent;
            this.origins.Images.SetKeyName(0, "session_history_unknown.png");
            this.origins.Images.SetKeyName(1, "session_history_source.png");
            this.origins.Images.SetKeyName(2, "session_history_copy.png");
            this.origins.Images.SetKeyName(3, "session_history_archive.png");
            this.origins.Images.SetKeyName(4, "session_history_unknown_elsewhere.png");
            this.origins.Images.SetKeyName(5, "session_history_source_elsewhere.png");
            this.origins.Images.SetKeyName(6, "session_history_copy_elsewhere.png");
            this.origins.Images.SetKeyName(7, "session_history_archive_elsewhere.png");
            // 
            // continueButton
            // 
            this.continueButton.BackColor = System.Drawing.Color.Transparent;
            this.continueButton.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.continueButton.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.continueButton.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.continueButton.FlatAppearance.BorderSize = 0;
            this.continueButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.continueButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.continueButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.continueButton, "continueButton");
            this.continueButton.Name = "continueButton";
            this.continueButton.TextMaximumFontSize = ((byte)(70));
            this.continueButton.TextMinimumFontSize = ((byte)(2));
            this.continueButton.UseVisualStyleBackColor = true;
            this.continueButton.Click += new System.EventHandler(this.continueButton_Click);
            // 
            // panelDetails
            // 
            this.panelDetails.Controls.Add(this.labelStudyLastModified);
            this.panelDetails.Controls.Add(this.label1);
            resources.ApplyResources(this.panelDetails, "panelDetails");
            this.panelDetails.Name = "panelDetails";
            // 
            // labelStudyLastModified
            // 
            resources.ApplyResources(this.labelStudyLastModified, "labelStudyLastModified");
            this.labelStudyLastModified.Name = "labelStudyLastModified";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CfmPopupTabSessionHistory
            // 
            this.Header = this.headerLabel.Text;
            this.Name = "CfmPopupTabSessionHistory";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.panelDetails.ResumeLayout(false);
            this.panelDetails.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
