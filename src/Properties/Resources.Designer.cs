namespace VALLATOR.Properties {

    /// <summary>
    /// Resources.resx の画像を読む厳密に型指定されたリソース クラス
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("VALLATOR.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap newfolder {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("newfolder");
            }
        }

        internal static System.Drawing.Bitmap folderopen {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("folderopen");
            }
        }

        internal static System.Drawing.Bitmap eject {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("eject");
            }
        }

        internal static System.Drawing.Bitmap ico_Play {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("ico_Play");
            }
        }

        internal static System.Drawing.Bitmap ico_Pause {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("ico_Pause");
            }
        }

        internal static System.Drawing.Bitmap ico_Skip_Back {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("ico_Skip_Back");
            }
        }

        internal static System.Drawing.Bitmap ico_Skip_Forward {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("ico_Skip_Forward");
            }
        }

        internal static System.Drawing.Bitmap ico_camera {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("ico_camera");
            }
        }

        internal static System.Drawing.Bitmap delete {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("delete");
            }
        }

        internal static System.Drawing.Bitmap ico_Loud {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("ico_Loud");
            }
        }

        internal static System.Drawing.Bitmap ico_Mute {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("ico_Mute");
            }
        }
    }
}
