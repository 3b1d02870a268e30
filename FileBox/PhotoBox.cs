namespace FileBox
{
    /// <summary>The box of photos that a FormPhoto window belongs to; the window only keeps it.</summary>
    public class PhotoBox
    {
    }
}
