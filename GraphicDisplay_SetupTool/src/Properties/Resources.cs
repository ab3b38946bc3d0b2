/*
 * The tool's pictures. The vendor logo shown at the top right of the main window is a blank
 * placeholder of the logo box's size, drawn in code.
 */
using System.Drawing;

namespace GraphicDisplay_SetupTool.Properties
{
    internal static class Resources
    {
        internal static Bitmap Caldanex
        {
            get
            {
                Bitmap logo = new Bitmap(170, 35);
                using (Graphics g = Graphics.FromImage(logo))
                {
                    g.Clear(Color.White);
                }
                return logo;
            }
        }
    }
}
