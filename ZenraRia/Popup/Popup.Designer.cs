namespace ZenraRia.Popup
{
    public partial class Popup
    {
        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                
                if (!(_content == null)) 
                {
                    // Cleared first: disposing the content raises its Disposed handler, which
                    // disposes this popup only while _content is still set.
                    System.Windows.Forms.Control content = _content;
                    _content = null;
                    content.Dispose();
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
        }

        #endregion
    }
}
