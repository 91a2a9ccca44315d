using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using BELNEZA.BaseWellUI;
using BELNEZA;
using WellSectionUI.Interface;

namespace WellSectionUI.PanelWrapper
{
    public class WellSectionHeadSkiaControl : WellControl, WellSectionHeadEventInterface
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //构造函数
        public WellSectionHeadSkiaControl(InteropInterface2D interopInterface, Panel2D panel)
            : base(interopInterface, panel)
        {
            InitializeComponent();
        }
        //刷新画面
        public void ScrollRefresh()
        {
            //刷新图片，因为WellHeadSkia必须保存最新的视图范围，所以这里需要刷新
            RaiseEvent(2054, new BELNEZA.InteropEventArgs());
            this.SkiaPane.Refresh();
        }
        //获取视图句柄
        public long GetViewHandle()
        {
            BELNEZA.InteropEventArgs eventArgs = new BELNEZA.InteropEventArgs();
            if (RaiseEvent(WellSectionToolType.SK_Section_GetHandle, eventArgs))//判断是否有效
            {
                return eventArgs.ResultData.ToLong();
            }
            return 0;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
