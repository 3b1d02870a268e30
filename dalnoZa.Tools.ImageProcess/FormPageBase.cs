/*
 * Base form for the tool pages. Startup runs once for the type; each new instance then builds its
 * controls, selects the "single" action scope and empties that scope's action list.
 */
using System.Windows.Forms;
using iTunes;

namespace dalnoZa.Tools.ImageProcess
{
	/// <summary>一些文字的对齐方案。</summary>
	public enum MyTextAlignStyle
	{
		/// <summary>左对齐</summary>
		left = 0,
		/// <summary>居中对齐</summary>
		center,
		/// <summary>右对齐</summary>
		right,
	}
	
	/// <summary>所有功能界面的基类。</summary>
	public partial class FormPageBase : iTunes.FormBaseSmall
	{
		private int exitMode;
		
		private FormPageBase activeTool;
		
		/// <summary>
		/// Runs once, before the first instance or static member of FormPageBase is used.
		/// </summary>
		static FormPageBase()
		{
			global::LanvaRia.Startup();
		}
		
		/// <summary>初始化必须的数据。</summary>
		public FormPageBase()
		{
			// HACK 在 Mono 下，不兼容的原因导致标题栏可能不显示异常，强制加上
			if (global::LanvaRia.g_isMono && !this.ControlBox) {
				this.ControlBox = true;
			}
			
			exitMode = 0;
			activeTool = null;
			InitializeComponent();
			// This must follow InitializeComponent, which creates statusStrip1.
			statusStrip1.Renderer = new NoneBorderToolStripSystemRenderer();
			
			// 初始化场景
			global::ImageLib.util.GlobalActionHash.SetCurrentGuid("single");
			global::ImageLib.util.GlobalActionHash.CurrentGlobal().ActionList.Clear();
		}
	}
}
