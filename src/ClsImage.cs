/*
 * Wraps the image and event-log stored procedures for a customer, and converts between
 * System.Drawing images and byte arrays. Each instance method builds a StoredProcedure SqlCommand
 * and binds its arguments as named parameters. It then hands the command to the DataCon in conn
 * and returns what GetTable, ExecuteReader or ExecuteDB produces. The static helpers need no
 * database: imageToByteArray and byteArrayToImage encode and decode the bytes sent as @tmpicture,
 * and GetImageFormat picks an encoder from a file extension.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using easyTrack;

    public class ClsImage
    {
        /// <summary>
        /// One DataCon per ClsImage instance, used by every query method in the class.
        /// </summary>
        DataCon conn = new DataCon();

        public DataTable GetImage(string custid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_spGetImage";
            comm.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(comm);

        }

        /// <summary>
        /// The reader from ExecuteReader is returned unread, so the caller reads it and disposes
        /// it.
        /// </summary>
        public SqlDataReader GetImageId(string custid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_spGetAutoImageId";
            comm.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteReader(comm);
        }

        public string ImageOperations(int flag, int imgid, string imagename, byte[] picture ,string userid, DateTime updatedate, string custid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_spImageOperation";
            comm.Parameters.AddWithValue("@flag", flag);
            comm.Parameters.AddWithValue("@tnImageid", imgid);
            if (imagename != null)
                comm.Parameters.AddWithValue("@tcImagename", imagename);
            if (picture != null)
                comm.Parameters.AddWithValue("@tmpicture", picture);
            comm.Parameters.AddWithValue("@tcuserid", userid);
            comm.Parameters.AddWithValue("@tdupdatedate", updatedate);
            comm.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(comm);


        }

        public string LogEvent(DateTime logdate, string logid, string logaction, string custid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_spLogevent";
            comm.Parameters.AddWithValue("@tdlogdate", logdate);
            comm.Parameters.AddWithValue("@tcloginid", logid);
            comm.Parameters.AddWithValue("@tclogaction", logaction);
            comm.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(comm);
        }

        public DataTable GetImageWithImgid(string custid, int imgid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_spGetImageWithImageId";
            comm.Parameters.AddWithValue("@tccustid", custid);
            comm.Parameters.AddWithValue("@tnimgid", imgid);
            return conn.GetTable(comm);

        }
        /// <summary>
        /// Saves the image into a new MemoryStream in the given format and returns a copy of its
        /// contents; passing ImageFormat.Png yields PNG-encoded bytes usable as the picture
        /// argument of ImageOperations.
        /// </summary>
        public static byte[] imageToByteArray(System.Drawing.Image imageIn, System.Drawing.Imaging.ImageFormat format)
        {
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, format);
            return ms.ToArray();
        }
        public static Image byteArrayToImage(byte[] byteArrayIn)
        {
            // The stream is left open because Image.FromStream needs it for as long as the
            // returned image is used.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            return Image.FromStream(ms);
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "a.jpeg" gives Jpeg, but "a.JPG", a path with no
        /// extension or any other type gives null. path must be non-null, because a null extension
        /// would make the first Equals call throw.
        /// </summary>
        public static ImageFormat GetImageFormat(string path)
        {
            // Get the file extension.
            string extension = System.IO.Path.GetExtension(path);
            
            // Define the image format based on the file extension.
            if (extension.Equals(".jpg") || extension.Equals(".jpeg"))
                return ImageFormat.Jpeg;
            else if (extension.Equals(".png"))
                return ImageFormat.Png;
            else if (extension.Equals(".gif"))
                return ImageFormat.Gif;
            else if (extension.Equals(".bmp"))
                return ImageFormat.Bmp;
            else
                return null;
        }
    }
