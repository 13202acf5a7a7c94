using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "2.0.0.0")]
[System.Runtime.InteropServices.ComVisibleAttribute(true)]
public static partial class @cadenaoriginal_3_2 {
    private static void ProcessTemplate1(XmlQueryRuntime a, XPathNavigator b) {
        XmlQueryOutput c = a.Output;
        XmlQueryNodeSequence seq;
        XPathNavigator nav;

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(46), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(4), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(25), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(47), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(48), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(49), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(50), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(51), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(40), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        ElementContentIterator children = default(ElementContentIterator);
        children.Create(b, a.GetAtomizedName(36), a.GetAtomizedName(44));
        while (children.MoveNext())
            ApplyTemplates(a, children.Current);
    }
    private static void ProcessTemplate2(XmlQueryRuntime a, XPathNavigator b) {
        XmlQueryOutput c = a.Output;
        XmlQueryNodeSequence seq;
        XPathNavigator nav;

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(39), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(41), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(40), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);
    }
    private static void ProcessTemplate3(XmlQueryRuntime a, XPathNavigator b) {
        XmlQueryOutput c = a.Output;
        XmlQueryNodeSequence seq;
        XPathNavigator nav;

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(52), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(53), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(54), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(55), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(56), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        ElementContentIterator children = default(ElementContentIterator);
        children.Create(b, a.GetAtomizedName(22), a.GetAtomizedName(57));
        while (children.MoveNext())
            ApplyTemplates(a, children.Current);
    }
    private static void ProcessTemplate4(XmlQueryRuntime a, XPathNavigator b) {
        XmlQueryOutput c = a.Output;
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(b, a.GetAtomizedName(45), a.GetAtomizedName(57));
        while (children.MoveNext())
            ApplyTemplates(a, children.Current);
    }
    private static void ProcessTemplate5(XmlQueryRuntime a, XPathNavigator b) {
        XmlQueryOutput c = a.Output;
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(b, a.GetAtomizedName(37), a.GetAtomizedName(57));
        while (children.MoveNext())
            ApplyTemplates(a, children.Current);
    }
    private static void ProcessTemplate6(XmlQueryRuntime a, XPathNavigator b) {
        XmlQueryOutput c = a.Output;
        XmlQueryNodeSequence seq;
        XPathNavigator nav;

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(58), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(59), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(60), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(61), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(62), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteOptional(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(63), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(64), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(65), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteOptional(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(66), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(67), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(68), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(69), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        ElementContentIterator children = default(ElementContentIterator);
        children.Create(b, a.GetAtomizedName(36), a.GetAtomizedName(57));
        while (children.MoveNext())
            ApplyTemplates(a, children.Current);
    }
    private static void ProcessTemplate7(XmlQueryRuntime a, XPathNavigator b) {
        XmlQueryOutput c = a.Output;
        XmlQueryNodeSequence seq;
        XPathNavigator nav;

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(70), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(71), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(69), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);
    }
    private static void ProcessTemplate8(XmlQueryRuntime a, XPathNavigator b) {
        XmlQueryOutput c = a.Output;
        XmlQueryNodeSequence seq;
        XPathNavigator nav;

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(26), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(25), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(72), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(73), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(74), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);
    }
    private static void ProcessTemplate9(XmlQueryRuntime a, XPathNavigator b) {
        XmlQueryOutput c = a.Output;
        XmlQueryNodeSequence seq;
        XPathNavigator nav;

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(2), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(74), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(73), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(75), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);
    }
    private static void ProcessTemplate10(XmlQueryRuntime a, XPathNavigator b) {
        XmlQueryOutput c = a.Output;
        XmlQueryNodeSequence seq;
        XPathNavigator nav;

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(2), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);

        seq = XmlQueryNodeSequence.CreateOrReuse(null);
        nav = XmlQueryRuntime.SyncToNavigator(null, b);
        if (nav.MoveToAttribute(a.GetAtomizedName(42), a.GetAtomizedName(3)))
            seq.AddClone(nav);
        WriteRequired(a, seq);
    }
}
