/*
 * A base user control for editing one location configuration element; it tracks the element's edit
 * state and reports each change through a callback supplied at construction. Subclasses override
 * StoreToMemory, ValidateEntry and ValidationFailureReason, and wire their field change events to
 * DoEditableFields_ModifiedChanged. That handler and SetActive both move the state to Modified,
 * unless it is New, and then call the callback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CfmShared.LocationConfiguration;
using CfmShared.SharedSettings;

namespace CfmUI.MaintanceMain
{
    public class CfmLocationEditor : UserControl
    {
        public ICfmLocationConfigurationElement Element { get; private set; }
        public delegate void LocationItemStateChangedNotifier();

        private string validationFailureReason = string.Empty;

        protected ECfmEditorSpecialization specialization;
        private LocationItemStateChangedNotifier itemStateChangedNotifier = null;

        private IContainer components = null;

        /// <summary>
        /// Leaves Element and the callback null, so only the four-argument constructor gives an
        /// editor whose SetActive and change handlers can run.
        /// </summary>
        public CfmLocationEditor()
        {
            InitializeComponent();
        }

        public CfmLocationEditor(ICfmLocationConfigurationElement element,
                                 ECfmEditableListItemState initialState,
                                 ECfmEditorSpecialization specialization,
                                 LocationItemStateChangedNotifier itemStateChangedNotifier)
        {
            InitializeComponent();
            Element = element;
            ItemState = initialState;
            this.specialization = specialization;
            this.itemStateChangedNotifier = itemStateChangedNotifier;
        }

        /// <summary>
        /// Does nothing if the flag is unchanged. A New item stays New, so it is not reported as
        /// Modified before it is first stored.
        /// </summary>
        public void SetActive(bool isActive)
        {
            if (Element.IsActive != isActive)
            {
                Element.IsActive = isActive;

                if (ItemState != ECfmEditableListItemState.New)
                {
                    ItemState = ECfmEditableListItemState.Modified;
                }

                NotifyItemStateChanged();
            }
        }

        /// <summary>
        /// The element name followed by the state's list suffix, so list entries show pending
        /// changes.
        /// </summary>
        public string NameInList
        {
            get
            {
                return Element.Name + ItemState.ToListString();
            }
        }

        public ECfmEditableListItemState ItemState { get; protected set; }

        /// <summary>
        /// The base editor has no fields to copy back, so this does nothing.
        /// </summary>
        public virtual void StoreToMemory()
        {
        }

        /// <summary>
        /// With no fields to check, every entry is accepted and ValidationFailureReason stays
        /// empty.
        /// </summary>
        public virtual bool ValidateEntry()
        {
            return true;
        }

        public virtual string ValidationFailureReason
        {
            get { return validationFailureReason; }
            protected set { validationFailureReason = value; }
        }

        /// <summary>
        /// Calls the callback directly, so it needs the non-null notifier given to the
        /// four-argument constructor.
        /// </summary>
        protected void NotifyItemStateChanged()
        {
            itemStateChangedNotifier();
        }

        /// <summary>
        /// Has the EventHandler signature, so subclasses can attach it to any field's change event.
        /// </summary>
        protected void DoEditableFields_ModifiedChanged(object sender,EventArgs e)
        {
            if (ItemState != ECfmEditableListItemState.New)
            {
                ItemState = ECfmEditableListItemState.Modified;
            }
            NotifyItemStateChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CfmLocationEditor
            // 
            this.DoubleBuffered = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new Font("Verdana", 10.2f, FontStyle.Regular,GraphicsUnit.Point, (byte)0);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "CfmLocationEditor";
            this.Size = new System.Drawing.Size(470, 184);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
