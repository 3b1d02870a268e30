// Stand-in for PowerPoint, a host program that can't run here (there is no COM): a presentation
// keeps its template and its slides' pictures and entry effects, and saves them as text.
using System.Collections.Generic;
using System.IO;
using Microsoft.Office.Core;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Quit in this stub does nothing, whereas PowerPoint's Quit closes the application.
    /// </summary>
    public enum MsoTriState { msoFalse, msoTrue }
}

namespace PowerPoint
{
    public enum PpEntryEffect
    {
        ppEffectNone, ppEffectCoverRightUp, ppEffectRandomBarsVertical, ppEffectCoverLeftUp, ppEffectRandomBarsHorizontal,
        ppEffectRandom, ppEffectBoxIn, ppEffectSplitHorizontalIn, ppEffectZoomOutSlightly
    }

    public enum PpSlideLayout { ppLayoutBlank }

    public enum PpSaveAsFileType { ppSaveAsPresentation }

    public class ApplicationClass
    {
        public Presentations Presentations = new Presentations();

        public void Quit()
        {
        }
    }

    public class Presentations
    {
        public Presentation Add(MsoTriState WithWindow)
        {
            return new Presentation();
        }
    }

    public class Presentation
    {
        private string template;
        public Slides Slides = new Slides();

        public void ApplyTemplate(string FileName)
        {
            template = FileName;
        }

        /// <summary>Writes the template, then a line a slide: its number, picture and entry effect.</summary>
        public void SaveAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts)
        {
            // Unlike PowerPoint, which saves a real presentation in the chosen format, this stub
            // writes plain text lines and ignores FileFormat and EmbedTrueTypeFonts.
            List<string> lines = new List<string> { "template: " + template };
            for (int i = 0; i < Slides.List.Count; i++)
            {
                foreach (Shape shape in Slides.List[i].Shapes.List)
                {
                    lines.Add("slide " + (i + 1) + ": " + shape.FileName + " " + shape.AnimationSettings.EntryEffect);
                }
            }
            File.WriteAllLines(FileName, lines);
        }

        public void Close()
        {
        }
    }

    public class Slides
    {
        internal List<Slide> List = new List<Slide>();

        public Slide Add(int Index, PpSlideLayout Layout)
        {
            Slide slide = new Slide();
            List.Insert(Index - 1, slide);
            return slide;
        }
    }

    public class Slide
    {
        public Shapes Shapes = new Shapes();
    }

    public class Shapes
    {
        internal List<Shape> List = new List<Shape>();

        /// <summary>
        /// The link, save and position arguments are ignored here, whereas PowerPoint places and
        /// sizes the picture by them.
        /// </summary>
        public Shape AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            Shape shape = new Shape { FileName = FileName };
            List.Add(shape);
            return shape;
        }
    }

    public class Shape
    {
        internal string FileName;
        public AnimationSettings AnimationSettings = new AnimationSettings();
    }

    public class AnimationSettings
    {
        public PpEntryEffect EntryEffect;
    }
}
