using System.Drawing;

namespace TelveNix
{
    /// <summary>
    /// frmLogin with the calling program's image above the login fields.
    /// </summary>
    partial class frmLoginImg : frmLogin
    {
        public frmLoginImg(string appName, IDBUser db, Image img)
            : base(appName, db)
        {
            InitializeComponent();
            picImage.Image = img;
        }
    }
}
