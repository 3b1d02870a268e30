/*
 * Builds a PowerPoint file from image paths through Office COM automation. A caller may set
 * PPt_Template and subscribe to FinallyASlide, then calls CreatePresentation. Close sets a flag
 * that the slide loop checks between slides, which ends the run early without saving. All
 * instances share one effect generator, seeded once.
 */
using CFileQueue;
using Microsoft.Office.Core;
using PowerPoint;
using System;
using System.Drawing;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace _galviVio.Manager
{
    public class CreatePPT
    {
        /// <summary>
        /// Set true only after SaveAs; stays false when the run was closed early.
        /// </summary>
        public bool finish = false;
        /// <summary>
        /// The static constructor seeds this with 10, so the sequence of effects is the same in
        /// each process run.
        /// </summary>
        static Random MyEffectRandom;
        private bool isClosed;
        private EventHandler slideFinishedHandler;
        /// <summary>
        /// Effects are drawn uniformly by index. ppEffectRandom sits at both 5 and 7, so it comes
        /// up with odds of 2 in 10.
        /// </summary>
        private PpEntryEffect[] entryEffects = new PpEntryEffect[10];
        private string templatePath = Application.StartupPath + @"\TpSet\Presentation Designs\Balloons.pot";

        public CreatePPT()
        {
            entryEffects[0] = PpEntryEffect.ppEffectNone;
            entryEffects[1] = PpEntryEffect.ppEffectCoverRightUp;
            entryEffects[2] = PpEntryEffect.ppEffectRandomBarsVertical;
            entryEffects[3] = PpEntryEffect.ppEffectCoverLeftUp;
            entryEffects[4] = PpEntryEffect.ppEffectRandomBarsHorizontal;
            entryEffects[5] = PpEntryEffect.ppEffectRandom;
            entryEffects[6] = PpEntryEffect.ppEffectBoxIn;
            entryEffects[7] = PpEntryEffect.ppEffectRandom;
            entryEffects[8] = PpEntryEffect.ppEffectSplitHorizontalIn;
            entryEffects[9] = PpEntryEffect.ppEffectZoomOutSlightly;
        }

        public event EventHandler FinallyASlide;

        public string PPt_Template
        {
            get
            {
                return this.templatePath;
            }
            set
            {
                this.templatePath = value;
            }
        }

        /// <summary>
        /// Makes the presentation: applies the template, adds a slide for each picture, in order,
        /// holding the picture with an entry effect, and saves it to pptName. Once Close was
        /// called it stops before the next slide and saves nothing.
        /// </summary>
        public void CreatePresentation(string pptName, string[] imageNames)
        {
            ApplicationClass application = new ApplicationClass();
            Presentation presentation = application.Presentations.Add(MsoTriState.msoFalse);
            presentation.ApplyTemplate(this.PPt_Template);
            for (int i = 0; i < imageNames.Length && !this.isClosed; i++)
            {
                // Slide indexes are 1-based, so image i becomes slide i + 1 and the slides keep
                // image order.
                Slide slide = presentation.Slides.Add(i + 1, PpSlideLayout.ppLayoutBlank);
                // Placed at the top-left corner, 720 by 540 points.
                Shape picture = slide.Shapes.AddPicture(imageNames[i], MsoTriState.msoFalse, MsoTriState.msoTrue, 0, 0, 720, 540);
                picture.AnimationSettings.EntryEffect = this.entryEffects[MyEffectRandom.Next(this.entryEffects.Length)];
                if (this.FinallyASlide != null)
                {
                    // Raised once per added slide, so a listener can track progress against
                    // imageNames.Length.
                    this.FinallyASlide(this, EventArgs.Empty);
                }
            }
            if (!this.isClosed)
            {
                presentation.SaveAs(pptName, PpSaveAsFileType.ppSaveAsPresentation, MsoTriState.msoFalse);
                this.finish = true;
            }
            // Runs whether or not the file was saved.
            presentation.Close();
            application.Quit();
        }

        public void Close()
        {
            // Read only between slides, so a slide already being added still completes.
            this.isClosed = true;
        }

        static CreatePPT()
        {
            LanvaRia.Startup();
            MyEffectRandom = new System.Random(10);
        }
    }
}
