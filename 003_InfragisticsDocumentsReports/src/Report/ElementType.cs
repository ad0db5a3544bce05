/*
 * Defines one flat list of element kinds, grouped by family: page parts, quick elements, basic
 * content, compound layouts with their headers, footers, dividers, rows and cells, shapes, and
 * table-of-contents and index entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;

namespace Infragistics.Documents.Reports.Report
{
    /// <summary>
    /// No explicit values are given, so members number from 0 in declaration order. Header is 0,
    /// QuickText 7, Text 19, Band 26, Site 52 and IndexMarker 74. default(ElementType) is Header.
    /// Inserting or reordering a member shifts every later number, which matters to any code that
    /// keeps or compares these values as integers.
    /// </summary>
    enum ElementType
    {
        Header,
        Footer,
        Stationery,
        Decoration,
        Segment,
        SegmentHeader,
        SegmentFooter,
        QuickText,
        QuickImage,
        QuickList,
        QuickListItem,
        QuickTable,
        QuickTableHeader,
        QuickTableFooter,
        QuickTableDivider,
        QuickTableRow,
        QuickTableTextCell,
        QuickTableImageCell,
        QuickTableContainerCell,
        Text,
        Image,
        Metafile,
        Rule,
        Gap,
        Group,
        Chain,
        Band,
        BandHeader,
        BandFooter,
        BandDivider,
        Table,
        TableHeader,
        TableFooter,
        TableDivider,
        TableRow,
        TableCell,
        Grid,
        GridHeader,
        GridFooter,
        GridDivider,
        GridColumn,
        GridRow,
        GridCell,
        Flow,
        FlowColumn,
        FlowColumnBreak,
        FlowRowBreak,
        List,
        ListItem,
        Tree,
        TreeNode,
        TreeCaption,
        Site,
        ShapesLabel,
        ShapesLine,
        ShapesPolyline,
        ShapesPolygon,
        ShapesRectangle,
        ShapesEllipse,
        ShapesArc,
        ShapesPie,
        ShapesPath,
        Canvas,
        Rotator,
        Container,
        Condition,
        Stretcher,
        Dummy,
        Page,
        PageBreak,
        TOC,
        TOCItem,
        Index,
        IndexItem,
        IndexMarker
    }
}
