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
        public bool finish = false;
        static Random MyEffectRandom;
        private bool isClosed;
        private EventHandler slideFinishedHandler;
        /// <summary>
        /// Slots 5 and 7 both hold ppEffectRandom, so a uniform pick over the ten slots lands on it
        /// twice as often as on any other effect.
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

        public void Close()
        {
            // Only sets a flag; nothing here stops work already running.
            this.isClosed = true;
        }

        static CreatePPT()
        {
            // Runs once, before the first instance is created or any static member is used.
            BelriniaSoft.Startup();
            // A fixed seed of 10 means every run picks the same sequence of entry effects; the
            // generator is static, so all instances share that one sequence.
            MyEffectRandom = new System.Random(10);
        }
    }
}
