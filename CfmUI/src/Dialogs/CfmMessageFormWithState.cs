/*
 * A message dialog that draws a success or failure icon in a column beside each message line. The
 * constructor makes the base create MessageFormItemWithState items, whose icon rectangles are set
 * by CalculateItemStateBounds and drawn by DrawStateColumn; SetItemState changes an item's icon
 * and repaints the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CfmUI.Dialogs
{
    public class CfmMessageFormWithState : CfmMessageFormTemplate
    {        
		public enum ItemState
		{
			None,
            Success,
            Failure
		}

		// Column for display success, failure icon
		private const int stateColumnPitch = 10;
        /// <summary>
        /// The icon width plus the pitch; a 16-pixel-wide icon gives a 26-pixel column.
        /// </summary>
        protected override int StateColumnWidth
        {
            get { return (CfmUI.Properties.Resources.check_16x16.Size.Width + stateColumnPitch); }
        }      

        /// <summary>
        /// Keeps each row at least as tall as the icon.
        /// </summary>
        protected override int MinimumItemHeight
        {
            get { return CfmUI.Properties.Resources.check_16x16.Size.Height; }
        }
        
		/// <summary>
		/// Passing MessageFormItemWithState makes itemList hold that type, which the foreach cast
		/// in CalculateItemStateBounds depends on.
		/// </summary>
		public CfmMessageFormWithState(string caption, string[] messageStrings, 
			MessageBoxButtons button, MessageBoxIcon icon, Form parent)
            : base(caption, messageStrings, button, icon, parent, typeof(MessageFormItemWithState))
		{}

		public void SetItemState(int index, ItemState itemState)
		{
			// An index outside the list is ignored and nothing is repainted.
			if (index < 0 || index >= itemList.Count) return;

            var item = itemList[index] as MessageFormItemWithState;
            if (item != null)
				item.ItemState = itemState;

			Refresh();
		}

        protected override void CalculateItemStateBounds(int left)
        {
            foreach (MessageFormItemWithState item in itemList)
            {
                // The icon sits one pitch right of the column start, aligned with the top of the
                // item's text.
                item.StateBounds = new Rectangle(left + stateColumnPitch, item.TextBounds.Top,
                    CfmUI.Properties.Resources.check_16x16.Size.Width, CfmUI.Properties.Resources.check_16x16.Size.Height);
            }
        }

        /// <summary>
        /// State None draws nothing, and any state other than Success draws the error icon.
        /// </summary>
        protected override void DrawStateColumn(Graphics graphics, MessageFormItem item, int xOffset, int yOffset)
		{
			if (graphics == null || item == null)
				return;

			var itemWithState = item as MessageFormItemWithState;

			if (itemWithState != null && itemWithState.ItemState != ItemState.None)
			{
                var image = itemWithState.ItemState == ItemState.Success ? CfmUI.Properties.Resources.check_16x16 : CfmUI.Properties.Resources.error_16x16;
				var stateBounds = itemWithState.StateBounds;
				// StateBounds is stored unshifted, so the offset is applied to a copy on each
				// draw.
				stateBounds.Offset(xOffset, yOffset);
								
				graphics.DrawImage(image, stateBounds);
			}
		}
		
		#region Designer
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(typeof(CfmMessageFormWithState));
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.buttonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			// 
			// buttonCancel
			// 
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "CfmMessageFormWithState";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
    }

	#region CfmMessageFormWithState Item
	public class MessageFormItemWithState : MessageFormItem
	{
		public CfmMessageFormWithState.ItemState ItemState { get; set; }
		public Rectangle StateBounds { get; set; }
	}
	#endregion
}
