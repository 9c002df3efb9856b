using System.Drawing;

namespace CfmUI.Dialogs{

    // This region is for the preprocessing phase of list items, such as wrapping text and grouping unbreakable text into items
    // and UI elements layout, such as placeholders and scrollbars
    
    public class MessageFormItem {
        
        public string ItemText { get; set; }
        /// <summary>
        /// Relative to the message label, and rewritten on every layout pass.
        /// </summary>
        public Rectangle TextBounds{ get; set; }
        public Rectangle ItemBounds { get; set; }

        public MessageFormItem(){ 
            ItemText = string.Empty;
            TextBounds = Rectangle.Empty;
        }
    }
}
