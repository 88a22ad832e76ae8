namespace EasySaver
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Строго типизированный доступ к картинкам из icons.resx
    /// </summary>
    internal class icons
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                    _resourceManager = new ResourceManager("EasySaver.icons", typeof(icons).Assembly);
                return _resourceManager;
            }
        }

        internal static Bitmap transparent { get { return (Bitmap)ResourceManager.GetObject("transparent"); } }

        internal static Bitmap folder { get { return (Bitmap)ResourceManager.GetObject("folder"); } }

        internal static Bitmap restore_all { get { return (Bitmap)ResourceManager.GetObject("restore_all"); } }

        internal static Bitmap editor { get { return (Bitmap)ResourceManager.GetObject("editor"); } }
    }
}
