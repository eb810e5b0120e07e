/*
 * Adds image handling on top of the generic helper for identity documents. The base loads and
 * saves the ordinary fields, and a direct SQL read or update moves the front and back images as
 * PNG bytes in the DATA and DATA_BACK columns. GetOneByID and Save1 each pair a base call with
 * that extra statement.
 */
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Elvonex.Data;
using PIS.Entities;

namespace WebAccess
{
    /// <summary>证件（列表读视图 VL_SYS_DOC，写 SYS_DOC_IDCARD；正反面图片存为 PNG）</summary>
    public class DocumentHelper : WebAccessBase<VL_SYS_DOC, SYS_DOC_IDCARD>
    {
        public DocumentHelper(object owner) : base(owner) { }

        /// <summary>一条证件及其正反面图片</summary>
        public TEntity GetOneByID<TWeb, TEntity>(string id) where TEntity : SYS_DOC_IDCARD
        {
            // The base loads the fields; the image columns are then fetched separately by the same
            // ID.
            TEntity bs = (TEntity)base.GetOneByID(id);
            if (bs == null) return null;
            DataTable dt = SqliteHelper.ExecuteDataTable("SELECT DATA, DATA_BACK FROM SYS_DOC_IDCARD WHERE ID=@ID", new SQLiteParameter("@ID", id));
            bs.DATA = ToImage(dt.Rows[0]["DATA"]);
            bs.DATA_BACK = ToImage(dt.Rows[0]["DATA_BACK"]);
            return bs;
        }

        public new bool Save1(object entity, ClassForSaveToDB save)
        {
            SYS_DOC_IDCARD bs = (SYS_DOC_IDCARD)entity;
            // The image update runs only when the base save succeeds. The result is true only if
            // the update also touches a row.
            return base.Save1(bs, save) && SqliteHelper.ExecuteNonQuery("UPDATE SYS_DOC_IDCARD SET DATA=@D, DATA_BACK=@B WHERE ID=@ID",
                new SQLiteParameter("@D", ToBytes(bs.DATA)), new SQLiteParameter("@B", ToBytes(bs.DATA_BACK)), new SQLiteParameter("@ID", bs.ID)) > 0;
        }

        static object ToBytes(Image image)
        {
            // A missing image is stored as DBNull, which ToImage turns back into null.
            if (image == null) return System.DBNull.Value;
            using (MemoryStream ms = new MemoryStream())
            {
                // Copying into a new Bitmap lets any Image be encoded as PNG, whatever its source
                // format.
                new Bitmap(image).Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        static Image ToImage(object data)
        {
            byte[] bytes = data as byte[];
            // The stream is left open because a GDI+ Bitmap needs its source stream for the
            // lifetime of the image.
            return bytes == null ? null : new Bitmap(new MemoryStream(bytes));
        }
    }
}
