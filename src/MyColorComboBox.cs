using System; 
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelmeNex
{
	/// <summary>
    /// 颜色下拉菜单
	/// </summary>
	public class MyColorComboBox : System.Windows.Forms.ComboBox
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.Text = "MyColorComboBox";
		}
		#endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets the drawing mode and clears the items, so every instance starts empty. Callers then
        /// add colour names as items.
        /// </summary>
        public MyColorComboBox()
        {
            InitializeComponent();
            InitItems();
        }

        /// <summary>
        /// 构造函数中有参数
        /// </summary>
        /// <param name="container">容器对象</param>
        public MyColorComboBox(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            // InitItems runs after InitializeComponent, so the drawing mode and style are set
            // after the designer defaults.
            InitializeComponent();
            InitItems();
        }

        /// <summary>
        /// 初始化ComboBox中显示的项目
        /// </summary>
        private void InitItems()
        {
            // OwnerDrawFixed is what makes the control call OnDrawItem, so items are drawn as
            // swatches instead of text.
            DrawMode = DrawMode.OwnerDrawFixed;
            // DropDownList allows only listed entries to be chosen. No free text can be typed.
            DropDownStyle = ComboBoxStyle.DropDownList;
            Items.Clear();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw, for example when the list is empty.
            if (e.Index >= 0)
            {
                string n = Items[e.Index].ToString();
                // Each item's text is taken as a colour name for Color.FromName, such as "Red".
                SolidBrush drawBrush = new SolidBrush(Color.FromName(n));
                Rectangle rect = e.Bounds;
                rect.Inflate(-1, -1);

                // The swatch height is the item height shrunk by one pixel on each side. Its width
                // is the control width minus 25 pixels.
                Rectangle ret = new Rectangle(rect.Location, new Size(Size.Width - 25, rect.Height));

                e.Graphics.FillRectangle(drawBrush, ret);
                e.Graphics.DrawRectangle(Pens.Black, ret);
                drawBrush.Dispose();
            }
        }
	}
}
