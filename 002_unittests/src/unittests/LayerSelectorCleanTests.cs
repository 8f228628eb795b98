/*
 * Unit and integration tests for LayerSelectorClean, run through a shim subclass. Setup stubs a
 * provider that returns the three names A, B and C, and a command whose GetProperty is stubbed to
 * read SelectedLayer. The shim exposes the inherited OnLoad, the Ok click handler and the Layers
 * list box, so tests can trigger loading and inspect the list without showing a form. Tests call
 * CallLoad before reading Items, because the list only holds the provider's layers after load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CleanCodeLayer;
using CleanCodeLayer.LayerProviders;
using CleanCodeLayer.LayerCommands;
using Moq;
using NUnit.Framework;


namespace CleanCodeLayerTests
{
    [TestFixture]
    public class LayerSelectorCleanTests
    {
        private Mock<ILayerProvider> _mockProvider;
        private ShimLayerSelectorClean _sut;
        private Mock<ILayerSelectorCommand> _mockCommand;

        [SetUp]
        public void Setup()
        {
            _mockProvider = new Mock<ILayerProvider>();
            var layerlist = new List<string> { "A", "B", "C" };
            _mockProvider.Setup(x => x.GetLayers()).Returns(layerlist);
            _mockCommand = new Mock<ILayerSelectorCommand>();
            _mockCommand
                .Setup(x => x.GetProperty)
                .Returns(x => x.SelectedLayer);
            _sut = new ShimLayerSelectorClean(_mockProvider.Object, _mockCommand.Object);
        }

        [Test]
        public void Instantiate()
        {
            var inMemoryProvider = new InMemoryLayerProvider();
            var sut = new LayerSelectorClean(inMemoryProvider, _mockCommand.Object);
            Assert.IsNotNull(sut);
        }

        [Test]
        public void Calls_ILayerProvider_GetLayers()
        {
            // A new mock without setups is used, so the verified call count covers only the load
            // of this instance.
            var mockProvider = new Mock<ILayerProvider>();
            var layerSelector = new ShimLayerSelectorClean(mockProvider.Object, _mockCommand.Object);
            layerSelector.CallLoad();
            mockProvider.Verify(x => x.GetLayers(), Times.Once);
        }

        [Test]
        public void GetLayers_From_ILayerProvider()
        {
            // Setup gives three names, so loading should fill three items.
            var expected = 3;
            _sut.CallLoad();
            var actual = _sut.LayersAccessor.Items.Count;
            Assert.That(actual, Is.EqualTo(expected));
        }

        [Test]
        public void Can_Get_Layer_Name_From_SelectedLayer()
        {
            var expected = "B";
            _sut.CallLoad();
            // Index 1 of A, B, C is B, so SelectedLayer must follow the list box selection.
            _sut.LayersAccessor.SelectedIndex = 1;
            var actual = _sut.SelectedLayer;
            Assert.That(actual, Is.EqualTo(expected));
        }

        [Test]
        [Category("Integration")]
        public void GetLayers_From_InMemoryProvider()
        {
            // Runs against the real in-memory provider, which is expected to yield four layers in
            // a fixed order.
            var expected = 4;
            var inMemoryProvider = new InMemoryLayerProvider();
            var layerSelector = new ShimLayerSelectorClean(inMemoryProvider, _mockCommand.Object);
            layerSelector.CallLoad();
            var sut = layerSelector.LayersAccessor;
            Assert.That(sut.Items.Count, Is.EqualTo(expected));
            Assert.That(sut.Items[0], Is.EqualTo("C-ALGN-ROAD-BRNG"));
        }
    }

    internal class ShimLayerSelectorClean : LayerSelectorClean
    {
        public ShimLayerSelectorClean(ILayerProvider provider, ILayerSelectorCommand command) : base(provider, command) { }
        /// <summary>
        /// Runs the load logic directly, which normally fires when the form is shown.
        /// </summary>
        public void CallLoad() => OnLoad(EventArgs.Empty);
        public void CallClick() => base.Ok_Click(this.Ok, EventArgs.Empty);

        public ListBox LayersAccessor => Layers;
    }
}
