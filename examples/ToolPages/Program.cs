using System;
using System.Windows.Forms;
using dalnoZa.Tools.ImageProcess;

// Opens the crop page, then, once its OK closed it, the size page.
static class Program
{
    [STAThread]
    static void Main()
    {
        new FormCropPage().ShowDialog();
        Console.WriteLine("crop page closed");
        new FormSizePage().ShowDialog();
        Console.WriteLine("size page closed");
    }
}
