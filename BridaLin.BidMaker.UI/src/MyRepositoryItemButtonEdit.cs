/*
 * Replaces how a grid's button editor draws its buttons: its view info builds each button's draw
 * information from a new glyph-kind button with an empty caption. The repository item supplies the
 * view info, which in turn supplies the substitute button.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

namespace BridaLin.BidMaker.UI
{
    public class MyRepositoryItemButtonEdit : RepositoryItemButtonEdit
    {
        public override DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateViewInfo()
        {
            return new MyRepositoryItemButtonEditViewInfo(this);
        }
    }
    public class MyRepositoryItemButtonEditViewInfo : ButtonEditViewInfo
    {
        public MyRepositoryItemButtonEditViewInfo(RepositoryItem item) : base(item) { }

        /// <summary>
        /// The configured button is ignored and a new MyEditorButton is passed to the base instead.
        /// So every button is drawn as a glyph with an empty caption, whatever its own settings
        /// are.
        /// </summary>
        protected override DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs CreateButtonInfo(EditorButton button, int index)
        {
            return base.CreateButtonInfo(new MyEditorButton(), index);
        }

    }
    public class MyEditorButton : EditorButton
    {
        public MyEditorButton() : this(string.Empty) { }
        private string myCaption = "";
        public MyEditorButton(string myCaption)
        {
            this.myCaption = myCaption;
            this.Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;

        }
        public override string Caption
        {
            get
            {
                return this.myCaption;
            }
            set
            {
                this.myCaption = value;
            }

        }
    }
}
