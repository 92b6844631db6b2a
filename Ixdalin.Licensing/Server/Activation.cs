/*
 * Loads the activation file's bytes from a directory on first access and caches them until
 * Invalidate marks them stale. The Bytes getter reads the disk only when the reload flag is set.
 * The constructor and Invalidate are the two places that set that flag.
 */
using Ixdalin.Licensing.Server;
using Ixdalin.Licensing.FeatureSupportInterface;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO;

namespace Ixdalin.Licensing.Server
{
    public class Activation : IActivation
    {
        /// <summary>
        /// Get activation bytes
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                // The flag is true right after construction and after Invalidate, so the first
                // access and the first access after an invalidation both hit the disk.
                if (reload)
                {
                    bytes = getBytes();
                }

                // The flag is cleared even when no file was found, so a null result stays cached
                // until Invalidate is called.
                reload = false;

                return bytes;
            }
        }

        private readonly string dir = null;
        private byte[] bytes = null;
        private bool reload = false;


        public Activation(string path)
        {
            dir = path;
            reload = true;
        }

        private byte[] getBytes()
        {
            byte[] byteArray = null;

            // The activation file name is used as a search pattern, and only the first match is
            // read in full.
            string[] brow = Directory.GetFiles(dir, LicFileLoader.actiFileName);

            if (brow.Length > 0 && brow[0] != null)
            {
                var stream = new FileStream(brow[0], FileMode.Open, FileAccess.Read);

                using (stream)
                {
                    stream.Position = 0;
                    byteArray = new byte[stream.Length];
                    stream.Read(byteArray, 0, (int)stream.Length);
                }
            }
            else
            {
                byteArray = null;
            }
            return byteArray;
        }


        internal void Invalidate()
        {
            reload = true;
        }
    }
}
