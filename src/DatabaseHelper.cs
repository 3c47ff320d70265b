using System;
using System.IO;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using LorreNo;

namespace LorreNo
{
    /// <summary>
    /// Opens the bundled asset "data.db" as a read-only copy in the app's databases folder. The
    /// schema comes from the copied file, so OnCreate and OnUpgrade do nothing.
    /// </summary>
    public class DatabaseHelper : SQLiteOpenHelper
    {
        private static string DB_PATH = "/data/data/com.miderix.retainingwall/databases/"; //RUTA POR DEFECTO DE SQLITE
        private static string DB_NAME = "data.db";
        private SQLiteDatabase myDataBase;
        public readonly Context myContext;
        public static String ROW_NAME = "_id";

        public DatabaseHelper(Context context) : base(context, DB_NAME, null, 1)
        {
            this.myContext = context;
        }

        public void CreateDataBase()
        {
            // The copy runs only when opening the file read-only fails, so a database that is
            // already there is never overwritten.
            bool dbExiste = CheckDataBase();
            if (!dbExiste)
            {
                // Reading ReadableDatabase makes the base helper create the database file and its
                // folder before CopyDataBase writes over it.
                ReadableDatabase.ToString();

                try
                {
                    CopyDataBase();
                }
                catch (System.IO.IOException ex)
                {
                    throw new Exception("Error copying database");
                }
            }
        }

        //METODO QUE CHEQUEA SI LA BASE DE DATOS EXISTE
        private bool CheckDataBase()
        {
            SQLiteDatabase checkDB = null;

            try
            {
                //RUTA DE LA BASE DE DATOS
                string path = DB_PATH + DB_NAME;
                // Any SQLiteException here counts as "not present" and leaves checkDB null.
                checkDB = SQLiteDatabase.OpenDatabase(path, null, DatabaseOpenFlags.OpenReadonly);
            }
            catch (SQLiteException e)
            {
                //Base de datos no existe todavia
            }

            if (checkDB != null)
            {
                checkDB.Close();
            }

            return checkDB != null ? true : false;
        }

        //COPIA LA BASE DE DATOS EN LA CARPETA LOCAL DEL CELULAR
        public void CopyDataBase()
        {
            //DATOS DE LA BASE  DATOS 
            //RUTA DONDE ESTA CREADA LA BASE DE DATOS A COPIAR
            Stream myInput = myContext.Assets.Open(DB_NAME);
            string outFileName = DB_PATH + DB_NAME;

            //RUTA DONDE SE COPIARA LA BASE DE DATOS(Carpeta del celular/sistema)
            Stream myOutput = new FileStream(outFileName, FileMode.Create, FileAccess.Write);

            byte[] buffer = new byte[1024];
            int length;

            // Copies in 1024-byte chunks and stops when Read returns 0 at the end of the asset
            // stream.
            while ((length = myInput.Read(buffer, 0, buffer.Length)) > 0)
            {
                myOutput.Write(buffer, 0, length);
            }

            myOutput.Flush();
            myOutput.Close();
            myInput.Close();
        }

        public void OpenDataBase()
        {
            string path = DB_PATH + DB_NAME;
            // myDataBase stays null until this is called, which is why Close checks it first.
            myDataBase = SQLiteDatabase.OpenDatabase(path, null, DatabaseOpenFlags.OpenReadonly);
        }

        public override void Close()
        {
            // The lock keeps concurrent Close calls from closing myDataBase and the base helper at
            // the same time.
            lock (this)
            {
                if (myDataBase != null)
                    myDataBase.Close();
                base.Close();
            }
        }

        public override void OnCreate(SQLiteDatabase db)
        {

        }

        public override void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion)
        {

        }
    }
}
