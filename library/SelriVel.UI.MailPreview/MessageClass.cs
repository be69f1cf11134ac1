/*
 * Shared static helpers and settings for the mail preview: a logger, a resource fetcher, a
 * 32/64-bit check and a cached byte array of the bundled no-preview image. NoPreviewAvailableBytes
 * encodes that image through imageToByteArray on first use and keeps the result for later reads.
 * Exceptions inside imageToByteArray and is64BitBuild are logged through m_objLogFile and turn
 * into a null or false result instead of propagating.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.IO;
using Logger;
using SelriVel.UI.MailPreview.Properties;
using System.Drawing.Imaging;
namespace SelriVel.UI.MailPreview
{
    internal static class MessageClass
    {
        internal static bool UseTag = true;
        internal static string CLASS_NAME = "MessageClass";
        internal static string CompanyName = "PrinoVex";
        internal static string AppName = "Mail Preview";
        internal static bool obj_isCopyDone = true;
        internal static string CalendarItemNameSpace = typeof(TORTEZA.SysMessagingItems.AppointmentItem).FullName;

        public static ResourceFetcher m_resourceFetcher = new ResourceFetcher();
        public static Logger.ExceptionLogger m_objLogFile = new Logger.ExceptionLogger("");
        private static byte[] NoPreviewAvailableArr = null;
        /// <summary>
        /// Built once, when the type initialises, from the folder holding the executing assembly
        /// plus a backslash-separated Images subfolder.
        /// </summary>
        internal static string str_Image_NoPreviewAvailableFilePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\Images\\NoPreviewAvailable.gif";
        internal static byte[] NoPreviewAvailableBytes
        {
            get
            {
                // If the first encoding failed and left the cache null, the next read tries again
                // instead of caching the failure.
                if (NoPreviewAvailableArr == null)
                {
                    NoPreviewAvailableArr = imageToByteArray(Resources.no_preview_available, ImageFormat.Png);
                }
                return NoPreviewAvailableArr;
            }
        }
        /// <summary>
        /// Writes the image into a memory stream, keeping its own raw format when that format is in
        /// the list below. Returns null for a null image, or after logging when saving throws.
        /// </summary>
        private static byte[] imageToByteArray(Image imageIn, ImageFormat DefaultFormat)
        {
            try
            {
                if (imageIn != null)
                {
                    MemoryStream ms = new MemoryStream();
                    if (imageIn.RawFormat.Equals(ImageFormat.Png)) imageIn.Save(ms, imageIn.RawFormat);
                    else if (imageIn.RawFormat.Equals(ImageFormat.Bmp)) imageIn.Save(ms, ImageFormat.Bmp);
                    else if (imageIn.RawFormat.Equals(ImageFormat.Emf)) imageIn.Save(ms, ImageFormat.Emf);
                    else if (imageIn.RawFormat.Equals(ImageFormat.Exif)) imageIn.Save(ms, ImageFormat.Exif);
                    else if (imageIn.RawFormat.Equals(ImageFormat.Gif)) imageIn.Save(ms, ImageFormat.Gif);
                    else if (imageIn.RawFormat.Equals(ImageFormat.Icon)) imageIn.Save(ms, ImageFormat.Icon);
                    else if (imageIn.RawFormat.Equals(ImageFormat.Jpeg)) imageIn.Save(ms, ImageFormat.Jpeg);
                    else if (imageIn.RawFormat.Equals(ImageFormat.Png)) imageIn.Save(ms, ImageFormat.Png);
                    else if (imageIn.RawFormat.Equals(ImageFormat.Tiff)) imageIn.Save(ms, ImageFormat.Tiff);
                    else
                    {
                        // Raw formats not matched above are written in the caller's format. One
                        // example is the in-memory bitmap format of an image built in code. The
                        // property passes Png here.
                        imageIn.Save(ms, DefaultFormat);
                    }
                    // ToArray copies everything written to the stream, whatever the stream's
                    // current position.
                    return ms.ToArray();

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "imageToByteArray", ex);
            }
            return null;
        }

        /// <summary>
        /// Tests the pointer size of the running process. A size of 4 bytes means a 32-bit build,
        /// and any other size counts as 64-bit.
        /// </summary>
        internal static bool is64BitBuild()
        {
            bool retval = false;
            try
            {
                if (IntPtr.Size == 4)
                {
                    retval = false;
                }
                else
                {
                    retval = true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "is64BitMachine", ex);
            }
            return retval;
        }
    }
}
