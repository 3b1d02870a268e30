using System;

namespace ImageLib.util
{
    /// <summary>
    /// Which photo to show: a step of -1 or 1 from the current one, or a step of 0 and the index
    /// of the photo to show.
    /// </summary>
    public class PhotoChangeEventArgs : EventArgs
    {
        public readonly int Step;
        public readonly int Index;

        public PhotoChangeEventArgs(int step, int index)
        {
            Step = step;
            Index = index;
        }
    }
}
