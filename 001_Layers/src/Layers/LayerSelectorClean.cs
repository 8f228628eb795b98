/*
 * A modal dialog that lists the layers a provider returns and, on OK, runs a command object. The
 * provider is read in OnLoad rather than the constructor, so the list fills just before the form
 * is first shown, and a null result leaves the list empty. On OK, the dialog passes itself as
 * ILayerSelector to the command's GetProperty, hands that result to Execute, and then closes.
 */
using CleanCodeLayer.LayerCommands;
using CleanCodeLayer.LayerProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CleanCodeLayer
{
    public class LayerSelectorClean : Form, ILayerSelector
    {
        private readonly ILayerProvider _provider;
        private readonly ILayerSelectorCommand _command;
        protected readonly ListBox Layers = new ListBox { Dock = DockStyle.Fill };
        protected readonly Button Ok = new Button { Text = "OK", Dock = DockStyle.Bottom };

        public LayerSelectorClean(ILayerProvider provider, ILayerSelectorCommand command)
        {
            _provider = provider;
            _command = command;
            Text = "Layers";
            Controls.Add(Layers);
            Controls.Add(Ok);
            AcceptButton = Ok;
            Ok.Click += Ok_Click;
        }

        /// <summary>
        /// Null when no item is selected.
        /// </summary>
        public string SelectedLayer => (string)Layers.SelectedItem;

        public IEnumerable<string> AllLayers => Layers.Items.Cast<string>();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            foreach (var layer in _provider.GetLayers() ?? Enumerable.Empty<string>())
            {
                Layers.Items.Add(layer);
            }
        }

        protected void Ok_Click(object sender, EventArgs e)
        {
            _command.Execute(_command.GetProperty(this));
            Close();
        }
    }
}
