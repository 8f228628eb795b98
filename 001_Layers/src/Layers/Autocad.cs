/*
 * Shortcuts over AutoCAD's application object: the active drawing, and a wrapper that runs an
 * action inside a transaction.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using System;

namespace CleanCodeLayer
{
    public static class Autocad
    {
        public static Document Active => Application.DocumentManager.MdiActiveDocument;

        public static void UsingTransaction(this Document document, Action<Transaction> action)
        {
            using (Transaction transaction = document.TransactionManager.StartTransaction())
            {
                action(transaction);
                // Reached only when the action returns; if the action throws, the transaction is
                // disposed uncommitted and AutoCAD aborts its changes.
                transaction.Commit();
            }
        }
    }
}
