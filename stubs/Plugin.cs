// Stand-in for the Silverlight plug-in, the program's start: it creates the application, starts it
// and writes the page as text instead of drawing it.
using System;

namespace Image_SizeBinding_TemplateSelector
{
    public static class Plugin
    {
        public static void Main()
        {
            App app = new App();
            app.Start();
            Console.WriteLine(app.RootVisual);
        }
    }
}
