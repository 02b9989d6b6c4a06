/*
 * Unit tests for the Open XML extension methods of DrameVo.Data.Extensions, each building a small
 * Word or DrawingML tree in memory and checking it after one call. They cover finding a slide's
 * chart part by its frame's description, replacing text in Word runs, joining adjacent texts,
 * colouring a table cell and collapsing empty paragraphs outside tables.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DrameVo.Data.Extensions;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using P = DocumentFormat.OpenXml.Presentation;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace DrameVo.Tests.DataLogic;

public class XmlNodeExtensionsTests
{
    [Fact]
    public void GetChartById_FindsTheChartWhoseGraphicFrameCarriesTheDescription()
    {
        using var stream = new MemoryStream();
        using var presentation = PresentationDocument.Create(stream, PresentationDocumentType.Presentation);
        var slidePart = presentation.AddPresentationPart().AddNewPart<SlidePart>();
        // These relationship ids are what each frame's ChartReference points at, tying its
        // description to a chart part.
        var costsChart = slidePart.AddNewPart<ChartPart>("rIdCosts");
        var salesChart = slidePart.AddNewPart<ChartPart>("rIdSales");
        slidePart.Slide = new P.Slide(new P.CommonSlideData(new P.ShapeTree(
            ChartFrame(2, "Costs", "rIdCosts"),
            ChartFrame(3, "Sales", "rIdSales"))));

        // Sales is looked up first although its frame comes second, so matching is by description,
        // not position; an unused description gives null.
        Assert.Same(salesChart, slidePart.GetChartById("Sales"));
        Assert.Same(costsChart, slidePart.GetChartById("Costs"));
        Assert.Null(slidePart.GetChartById("Profit"));
    }

    [Fact]
    public void RecurseSearchReplace_ReplacesTheTextInEveryRunOfEveryParagraph()
    {
        var body = new W.Body(
            new W.Paragraph(new W.Run(new W.Text("Hello World")), new W.Run(new W.Text("Small World"))),
            new W.Paragraph(new W.Run(new W.Text("World, hello"))));

        body.RecurseSearchReplace("World", "Earth");

        Assert.Equal(["Hello Earth", "Small Earth", "Earth, hello"], body.Descendants<W.Text>().Select(text => text.Text));
        // Each replaced Text gets xml:space preserve so its spaces are kept.
        Assert.All(body.Descendants<W.Text>(), text => Assert.Equal(SpaceProcessingModeValues.Preserve, text.Space!.Value));
    }

    [Fact]
    public void Compact_JoinsAdjacentTextsAndKeepsTabsInTheirPlace()
    {
        var run = new W.Run(new W.RunProperties(), new W.Text("a"), new W.Text("b"), new W.TabChar(), new W.Text("c"));

        new W.Paragraph(run).Compact();

        // The tab separates c from ab, so only the texts before it are joined and each element
        // keeps its place.
        Assert.Equal(["RunProperties", "Text:ab", "TabChar", "Text:c"], run.ChildElements.Select(child => child is W.Text text ? $"Text:{text.Text}" : child.GetType().Name));
    }

    [Fact]
    public void SetColors_ColoursTheCellsTextAndFillsItsBackground()
    {
        var cell = new W.TableCell(new W.Paragraph(new W.Run(new W.Text("Late"))));

        cell.SetColors(System.Drawing.Color.Red, System.Drawing.Color.Yellow);

        // Colours are written as six hex digits without alpha: Red gives FF0000 and Yellow FFFF00.
        Assert.Equal("FF0000", cell.Descendants<W.Run>().Single().RunProperties?.Color?.Val?.Value);
        Assert.Equal("FFFF00", cell.TableCellProperties?.Shading?.Fill?.Value);
    }

    [Fact]
    public void HideWhenEmpty_SpacesEmptyParagraphsOutsideTablesOnly()
    {
        var looseParagraph = new A.Paragraph(new A.ParagraphProperties(), new A.Run(new A.Text("")));
        var cellParagraph = new A.Paragraph(new A.ParagraphProperties(), new A.Run(new A.Text("")));
        // Building the table only places cellParagraph under a table cell.
        _ = new A.Table(new A.TableRow(new A.TableCell(new A.TextBody(cellParagraph))));

        looseParagraph.HideWhenEmpty();
        cellParagraph.HideWhenEmpty();

        // DrawingML spacing points are in hundredths, so 14 means 0.14 pt; the paragraph in the
        // table gets no LineSpacing at all.
        Assert.Equal(14, looseParagraph.FirstDescendant<A.ParagraphProperties>()!.GetFirstChild<A.LineSpacing>()!.SpacingPoints!.Val!.Value);
        Assert.Null(cellParagraph.FirstDescendant<A.LineSpacing>());
    }

    /// <summary>
    /// Builds a slide frame whose non-visual properties carry the description and whose graphic
    /// data, marked with the chart namespace URI, refers to a chart part by relationship id.
    /// </summary>
    private static P.GraphicFrame ChartFrame(uint id, string description, string chartPartId)
    {
        return new P.GraphicFrame(
            new P.NonVisualGraphicFrameProperties(
                new P.NonVisualDrawingProperties { Id = id, Name = $"Chart {id}", Description = description },
                new P.NonVisualGraphicFrameDrawingProperties(),
                new P.ApplicationNonVisualDrawingProperties()),
            new P.Transform(),
            new A.Graphic(new A.GraphicData(new C.ChartReference { Id = chartPartId }) { Uri = "http://schemas.openxmlformats.org/drawingml/2006/chart" }));
    }
}
