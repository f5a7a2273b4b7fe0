/*
 * Registers an AutoCAD command, TEST, that prints a greeting to the active document's command line
 * inside a transaction.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace Xml_Functions
{
    public class Commands
    {
        [CommandMethod("TEST")]
        public void cmd_test()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            // The transaction is committed without reading or changing any database object.
            using (Transaction acTrans = db.TransactionManager.StartTransaction())
            {
                ed.WriteMessage("hello, developer!\n");
                acTrans.Commit();
            }
        }
    }
}
