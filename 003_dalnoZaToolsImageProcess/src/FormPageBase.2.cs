using System.Resources;
using System.Windows.Forms;
using ImageLib.data;
using ImageLib.DataDeal;
using ImageLib.util;
using dalnoZa.Tools.BackgroundProcess;

using MultiLanguage;
using ImageLib.DataDeal.OnlineImage;

namespace dalnoZa.Tools.ImageProcess
{
    public class FormPageBase : global::iTunes.FormBaseSmall
    {

        public FormPageBase()
			: base()
		{

            pageIndex = 0;
            pageData = null;

            InitializePage();

            // Replaces the status bar's default renderer so it draws without a border.
            statusStrip1.Renderer = new NoneBorderToolStripSystemRenderer();

            // Switches the shared history to the "single" context before clearing, so only that
            // context's action list is emptied and other contexts keep theirs.
            GlobalActionHash.SetCurrentGuid("single");
            GlobalActionHash.CurrentGlobal().ActionList.Clear();

        }



	}
}
