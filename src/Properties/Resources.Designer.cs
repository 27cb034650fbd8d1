namespace TorchKit.Properties
{
    /// <summary>
    /// The images of Resources.resx: the form's background and the three buttons in their
    /// normal, hover and pressed states.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("TorchKit.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap background
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("background")));
            }
        }

        internal static System.Drawing.Bitmap button_launch
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("button_launch")));
            }
        }

        internal static System.Drawing.Bitmap button_launch_hover
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("button_launch_hover")));
            }
        }

        internal static System.Drawing.Bitmap button_launch_down
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("button_launch_down")));
            }
        }

        internal static System.Drawing.Bitmap button_restore
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("button_restore")));
            }
        }

        internal static System.Drawing.Bitmap button_restore_hover
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("button_restore_hover")));
            }
        }

        internal static System.Drawing.Bitmap button_restore_down
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("button_restore_down")));
            }
        }

        internal static System.Drawing.Bitmap button_save
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("button_save")));
            }
        }

        internal static System.Drawing.Bitmap button_save_hover
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("button_save_hover")));
            }
        }

        internal static System.Drawing.Bitmap button_save_down
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("button_save_down")));
            }
        }
    }
}
