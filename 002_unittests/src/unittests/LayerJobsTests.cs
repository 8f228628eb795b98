/*
 * NUnit tests that run the layer dialog and commands against the active drawing. Before each test,
 * the active drawing is replaced with a fresh one holding layers 0, WALLS and DOORS. The dialog
 * tests use ShimLayerSelectorClean in place of showing the form.
 */
using System;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using CleanCodeLayer;
using CleanCodeLayer.LayerCommands;
using CleanCodeLayer.LayerProviders;
using NUnit.Framework;

namespace CleanCodeLayerTests
{
    [TestFixture]
    public class LayerJobsTests
    {
        [SetUp]
        public void NewDrawing()
        {
            Application.DocumentManager.MdiActiveDocument = new Document("WALLS", "DOORS");
        }

        [Test]
        public void Ok_Makes_The_Selected_Layer_Current()
        {
            var dialog = new ShimLayerSelectorClean(new ActiveDrawingLayerProvider(), new CurrentLayerCommand());
            dialog.CallLoad();
            // Index 2 is DOORS, because the list holds 0, WALLS, DOORS in layer-table order.
            dialog.LayersAccessor.SelectedIndex = 2;
            dialog.CallClick();
            Assert.That(CurrentLayer(), Is.EqualTo("DOORS"));
            Assert.That(new ActiveDrawingLayerProvider().GetLayers(), Is.EqualTo(new[] { "0", "WALLS", "DOORS" }));
        }

        [Test]
        public void Ok_Writes_Every_Layer_To_The_Command_Line()
        {
            var commandLine = new StringWriter();
            Console.SetOut(commandLine);
            var dialog = new ShimLayerSelectorClean(new ActiveDrawingLayerProvider(), new LayersToEditorCommand());
            dialog.CallLoad();
            dialog.CallClick();
            // Every name follows a newline, no newline trails the last name, and layer 0 comes
            // first.
            Assert.That(commandLine.ToString(), Is.EqualTo("\n0\nWALLS\nDOORS"));
        }

        [Test]
        public void CurrentLayerCommand_Creates_A_Missing_Layer_And_Makes_It_Current()
        {
            new CurrentLayerCommand().Execute("ROOF");
            Assert.That(CurrentLayer(), Is.EqualTo("ROOF"));
            // ROOF is appended last, so exactly one layer was created.
            Assert.That(new ActiveDrawingLayerProvider().GetLayers(), Is.EqualTo(new[] { "0", "WALLS", "DOORS", "ROOF" }));
        }

        /// <summary>
        /// Reads the current layer's name through the database's Clayer id inside a transaction,
        /// and returns it through the captured local.
        /// </summary>
        private static string CurrentLayer()
        {
            string name = null;
            Autocad.Active.UsingTransaction(transaction =>
                name = ((LayerTableRecord)transaction.GetObject(Autocad.Active.Database.Clayer, OpenMode.ForRead)).Name);
            return name;
        }
    }
}
