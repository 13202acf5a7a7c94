using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;
using Zalrolor.TimbraCFDI;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "2.0.0.0")]
[System.Runtime.InteropServices.ComVisibleAttribute(true)]
public static partial class cadenaoriginal_3_2 {
    
    private static void ahk(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator navigator1 = default(XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(285), runtime.GetAtomizedName(3))) {
            tail1.AddClone(navigator1);
            tail1 = sequence1;
        }
        WriteRequired(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator navigator2 = default(XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(59), runtime.GetAtomizedName(3))) {
            tail2.AddClone(navigator2);
            tail2 = sequence2;
        }
        WriteRequired(runtime2, sequence2);
        XmlQueryRuntime runtime3 = runtime;
        XmlQueryNodeSequence sequence3 = default(XmlQueryNodeSequence);
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator navigator3 = default(XPathNavigator);
        navigator3 = SyncToNavigator(navigator3, context);
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(277), runtime.GetAtomizedName(3))) {
            tail3.AddClone(navigator3);
            tail3 = sequence3;
        }
        WriteRequired(runtime3, sequence3);
    }
    
    private static void ahl(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator navigator1 = default(XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(52), runtime.GetAtomizedName(3))) {
            tail1.AddClone(navigator1);
            tail1 = sequence1;
        }
        WriteRequired(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator navigator2 = default(XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(286), runtime.GetAtomizedName(3))) {
            tail2.AddClone(navigator2);
            tail2 = sequence2;
        }
        WriteRequired(runtime2, sequence2);
        XmlQueryRuntime runtime3 = runtime;
        XmlQueryNodeSequence sequence3 = default(XmlQueryNodeSequence);
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator navigator3 = default(XPathNavigator);
        navigator3 = SyncToNavigator(navigator3, context);
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(287), runtime.GetAtomizedName(3))) {
            tail3.AddClone(navigator3);
            tail3 = sequence3;
        }
        WriteOptional(runtime3, sequence3);
        XmlQueryRuntime runtime4 = runtime;
        XmlQueryNodeSequence sequence4 = default(XmlQueryNodeSequence);
        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
        XmlQueryNodeSequence tail4 = sequence4;
        XPathNavigator navigator4 = default(XPathNavigator);
        navigator4 = SyncToNavigator(navigator4, context);
        if (navigator4.MoveToAttribute(runtime.GetAtomizedName(288), runtime.GetAtomizedName(3))) {
            tail4.AddClone(navigator4);
            tail4 = sequence4;
        }
        WriteRequired(runtime4, sequence4);
        XmlQueryRuntime runtime5 = runtime;
        XmlQueryNodeSequence sequence5 = default(XmlQueryNodeSequence);
        sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
        XmlQueryNodeSequence tail5 = sequence5;
        XPathNavigator navigator5 = default(XPathNavigator);
        navigator5 = SyncToNavigator(navigator5, context);
        if (navigator5.MoveToAttribute(runtime.GetAtomizedName(289), runtime.GetAtomizedName(3))) {
            tail5.AddClone(navigator5);
            tail5 = sequence5;
        }
        WriteOptional(runtime5, sequence5);
        XmlQueryRuntime runtime6 = runtime;
        XmlQueryNodeSequence sequence6 = default(XmlQueryNodeSequence);
        sequence6 = XmlQueryNodeSequence.CreateOrReuse(sequence6);
        XmlQueryNodeSequence tail6 = sequence6;
        XPathNavigator navigator6 = default(XPathNavigator);
        navigator6 = SyncToNavigator(navigator6, context);
        if (navigator6.MoveToAttribute(runtime.GetAtomizedName(208), runtime.GetAtomizedName(3))) {
            tail6.AddClone(navigator6);
            tail6 = sequence6;
        }
        WriteOptional(runtime6, sequence6);
        XmlQueryRuntime runtime7 = runtime;
        XmlQueryNodeSequence sequence7 = default(XmlQueryNodeSequence);
        sequence7 = XmlQueryNodeSequence.CreateOrReuse(sequence7);
        XmlQueryNodeSequence tail7 = sequence7;
        XPathNavigator navigator7 = default(XPathNavigator);
        navigator7 = SyncToNavigator(navigator7, context);
        if (navigator7.MoveToAttribute(runtime.GetAtomizedName(209), runtime.GetAtomizedName(3))) {
            tail7.AddClone(navigator7);
            tail7 = sequence7;
        }
        WriteOptional(runtime7, sequence7);
        XmlQueryRuntime runtime8 = runtime;
        XmlQueryNodeSequence sequence8 = default(XmlQueryNodeSequence);
        sequence8 = XmlQueryNodeSequence.CreateOrReuse(sequence8);
        XmlQueryNodeSequence tail8 = sequence8;
        XPathNavigator navigator8 = default(XPathNavigator);
        navigator8 = SyncToNavigator(navigator8, context);
        if (navigator8.MoveToAttribute(runtime.GetAtomizedName(290), runtime.GetAtomizedName(3))) {
            tail8.AddClone(navigator8);
            tail8 = sequence8;
        }
        WriteRequired(runtime8, sequence8);
        XmlQueryRuntime runtime9 = runtime;
        XmlQueryNodeSequence sequence9 = default(XmlQueryNodeSequence);
        sequence9 = XmlQueryNodeSequence.CreateOrReuse(sequence9);
        XmlQueryNodeSequence tail9 = sequence9;
        XPathNavigator navigator9 = default(XPathNavigator);
        navigator9 = SyncToNavigator(navigator9, context);
        if (navigator9.MoveToAttribute(runtime.GetAtomizedName(291), runtime.GetAtomizedName(3))) {
            tail9.AddClone(navigator9);
            tail9 = sequence9;
        }
        WriteRequired(runtime9, sequence9);
    }
    
    private static void ahm(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator navigator1 = default(XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(52), runtime.GetAtomizedName(3))) {
            tail1.AddClone(navigator1);
            tail1 = sequence1;
        }
        WriteRequired(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator navigator2 = default(XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(62), runtime.GetAtomizedName(3))) {
            tail2.AddClone(navigator2);
            tail2 = sequence2;
        }
        WriteRequired(runtime2, sequence2);
    }
    
    private static void ahn(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator navigator1 = default(XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(52), runtime.GetAtomizedName(3))) {
            tail1.AddClone(navigator1);
            tail1 = sequence1;
        }
        WriteRequired(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator navigator2 = default(XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(292), runtime.GetAtomizedName(3))) {
            tail2.AddClone(navigator2);
            tail2 = sequence2;
        }
        WriteRequired(runtime2, sequence2);
        XmlQueryRuntime runtime3 = runtime;
        XmlQueryNodeSequence sequence3 = default(XmlQueryNodeSequence);
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator navigator3 = default(XPathNavigator);
        navigator3 = SyncToNavigator(navigator3, context);
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(293), runtime.GetAtomizedName(3))) {
            tail3.AddClone(navigator3);
            tail3 = sequence3;
        }
        WriteOptional(runtime3, sequence3);
        XmlQueryRuntime runtime4 = runtime;
        XmlQueryNodeSequence sequence4 = default(XmlQueryNodeSequence);
        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
        XmlQueryNodeSequence tail4 = sequence4;
        XPathNavigator navigator4 = default(XPathNavigator);
        navigator4 = SyncToNavigator(navigator4, context);
        if (navigator4.MoveToAttribute(runtime.GetAtomizedName(294), runtime.GetAtomizedName(3))) {
            tail4.AddClone(navigator4);
            tail4 = sequence4;
        }
        WriteOptional(runtime4, sequence4);
        ElementContentIterator iterator = default(ElementContentIterator);
        iterator.Create(context, runtime.GetAtomizedName(295), runtime.GetAtomizedName(296));
        for (;;) {
            if (!iterator.MoveNext()) {
                break;
            }
            ApplyTemplates(runtime, iterator.Current);
        }
    }
    
    private static void aho(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator navigator1 = default(XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(297), runtime.GetAtomizedName(3))) {
            tail1.AddClone(navigator1);
            tail1 = sequence1;
        }
        WriteRequired(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator navigator2 = default(XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(298), runtime.GetAtomizedName(3))) {
            tail2.AddClone(navigator2);
            tail2 = sequence2;
        }
        WriteOptional(runtime2, sequence2);
        ElementContentIterator iterator = default(ElementContentIterator);
        iterator.Create(context, runtime.GetAtomizedName(299), runtime.GetAtomizedName(296));
        for (;;) {
            if (!iterator.MoveNext()) {
                break;
            }
            ApplyTemplates(runtime, iterator.Current);
        }
    }
    
    private static void ahp(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator navigator1 = default(XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(294), runtime.GetAtomizedName(3))) {
            tail1.AddClone(navigator1);
            tail1 = sequence1;
        }
        WriteRequired(runtime1, sequence1);
    }
    
    private static void ahq(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator navigator1 = default(XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(52), runtime.GetAtomizedName(3))) {
            tail1.AddClone(navigator1);
            tail1 = sequence1;
        }
        WriteRequired(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator navigator2 = default(XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(53), runtime.GetAtomizedName(3))) {
            tail2.AddClone(navigator2);
            tail2 = sequence2;
        }
        WriteRequired(runtime2, sequence2);
        XmlQueryRuntime runtime3 = runtime;
        XmlQueryNodeSequence sequence3 = default(XmlQueryNodeSequence);
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator navigator3 = default(XPathNavigator);
        navigator3 = SyncToNavigator(navigator3, context);
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(300), runtime.GetAtomizedName(3))) {
            tail3.AddClone(navigator3);
            tail3 = sequence3;
        }
        WriteOptional(runtime3, sequence3);
        XmlQueryRuntime runtime4 = runtime;
        XmlQueryNodeSequence sequence4 = default(XmlQueryNodeSequence);
        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
        XmlQueryNodeSequence tail4 = sequence4;
        XPathNavigator navigator4 = default(XPathNavigator);
        navigator4 = SyncToNavigator(navigator4, context);
        if (navigator4.MoveToAttribute(runtime.GetAtomizedName(301), runtime.GetAtomizedName(3))) {
            tail4.AddClone(navigator4);
            tail4 = sequence4;
        }
        WriteOptional(runtime4, sequence4);
        XmlQueryRuntime runtime5 = runtime;
        XmlQueryNodeSequence sequence5 = default(XmlQueryNodeSequence);
        sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
        XmlQueryNodeSequence tail5 = sequence5;
        XPathNavigator navigator5 = default(XPathNavigator);
        navigator5 = SyncToNavigator(navigator5, context);
        if (navigator5.MoveToAttribute(runtime.GetAtomizedName(302), runtime.GetAtomizedName(3))) {
            tail5.AddClone(navigator5);
            tail5 = sequence5;
        }
        WriteOptional(runtime5, sequence5);
        XmlQueryRuntime runtime6 = runtime;
        XmlQueryNodeSequence sequence6 = default(XmlQueryNodeSequence);
        sequence6 = XmlQueryNodeSequence.CreateOrReuse(sequence6);
        XmlQueryNodeSequence tail6 = sequence6;
        XPathNavigator navigator6 = default(XPathNavigator);
        navigator6 = SyncToNavigator(navigator6, context);
        if (navigator6.MoveToAttribute(runtime.GetAtomizedName(303), runtime.GetAtomizedName(3))) {
            tail6.AddClone(navigator6);
            tail6 = sequence6;
        }
        WriteOptional(runtime6, sequence6);
        XmlQueryRuntime runtime7 = runtime;
        XmlQueryNodeSequence sequence7 = default(XmlQueryNodeSequence);
        sequence7 = XmlQueryNodeSequence.CreateOrReuse(sequence7);
        XmlQueryNodeSequence tail7 = sequence7;
        XPathNavigator navigator7 = default(XPathNavigator);
        navigator7 = SyncToNavigator(navigator7, context);
        if (navigator7.MoveToAttribute(runtime.GetAtomizedName(304), runtime.GetAtomizedName(3))) {
            tail7.AddClone(navigator7);
            tail7 = sequence7;
        }
        WriteOptional(runtime7, sequence7);
        XmlQueryRuntime runtime8 = runtime;
        XmlQueryNodeSequence sequence8 = default(XmlQueryNodeSequence);
        sequence8 = XmlQueryNodeSequence.CreateOrReuse(sequence8);
        XmlQueryNodeSequence tail8 = sequence8;
        XPathNavigator navigator8 = default(XPathNavigator);
        navigator8 = SyncToNavigator(navigator8, context);
        if (navigator8.MoveToAttribute(runtime.GetAtomizedName(305), runtime.GetAtomizedName(3))) {
            tail8.AddClone(navigator8);
            tail8 = sequence8;
        }
        WriteOptional(runtime8, sequence8);
        XmlQueryRuntime runtime9 = runtime;
        XmlQueryNodeSequence sequence9 = default(XmlQueryNodeSequence);
        sequence9 = XmlQueryNodeSequence.CreateOrReuse(sequence9);
        XmlQueryNodeSequence tail9 = sequence9;
        XPathNavigator navigator9 = default(XPathNavigator);
        navigator9 = SyncToNavigator(navigator9, context);
        if (navigator9.MoveToAttribute(runtime.GetAtomizedName(306), runtime.GetAtomizedName(3))) {
            tail9.AddClone(navigator9);
            tail9 = sequence9;
        }
        WriteOptional(runtime9, sequence9);
        XmlQueryRuntime runtime10 = runtime;
        XmlQueryNodeSequence sequence10 = default(XmlQueryNodeSequence);
        sequence10 = XmlQueryNodeSequence.CreateOrReuse(sequence10);
        XmlQueryNodeSequence tail10 = sequence10;
        XPathNavigator navigator10 = default(XPathNavigator);
        navigator10 = SyncToNavigator(navigator10, context);
        if (navigator10.MoveToAttribute(runtime.GetAtomizedName(307), runtime.GetAtomizedName(3))) {
            tail10.AddClone(navigator10);
            tail10 = sequence10;
        }
        WriteOptional(runtime10, sequence10);
        XmlQueryRuntime runtime11 = runtime;
        XmlQueryNodeSequence sequence11 = default(XmlQueryNodeSequence);
        sequence11 = XmlQueryNodeSequence.CreateOrReuse(sequence11);
        XmlQueryNodeSequence tail11 = sequence11;
        XPathNavigator navigator11 = default(XPathNavigator);
        navigator11 = SyncToNavigator(navigator11, context);
        if (navigator11.MoveToAttribute(runtime.GetAtomizedName(308), runtime.GetAtomizedName(3))) {
            tail11.AddClone(navigator11);
            tail11 = sequence11;
        }
        WriteOptional(runtime11, sequence11);
        ElementContentIterator iterator1 = default(ElementContentIterator);
        iterator1.Create(context, runtime.GetAtomizedName(20), runtime.GetAtomizedName(309));
        for (;;) {
            if (!iterator1.MoveNext()) {
                break;
            }
            ApplyTemplates(runtime, iterator1.Current);
        }
        ElementContentIterator iterator2 = default(ElementContentIterator);
        iterator2.Create(context, runtime.GetAtomizedName(21), runtime.GetAtomizedName(309));
        for (;;) {
            if (!iterator2.MoveNext()) {
                break;
            }
            ApplyTemplates(runtime, iterator2.Current);
        }
        ElementContentIterator iterator3 = default(ElementContentIterator);
        iterator3.Create(context, runtime.GetAtomizedName(310), runtime.GetAtomizedName(309));
        for (;;) {
            if (!iterator3.MoveNext()) {
                break;
            }
            ApplyTemplates(runtime, iterator3.Current);
        }
        ElementContentIterator iterator4 = default(ElementContentIterator);
        iterator4.Create(context, runtime.GetAtomizedName(311), runtime.GetAtomizedName(309));
        for (;;) {
            if (!iterator4.MoveNext()) {
                break;
            }
            ApplyTemplates(runtime, iterator4.Current);
        }
    }
    
    private static void ahr(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator navigator1 = default(XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(312), runtime.GetAtomizedName(3))) {
            tail1.AddClone(navigator1);
            tail1 = sequence1;
        }
        WriteOptional(runtime1, sequence1);
    }
    
    private static void ahs(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator navigator1 = default(XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(312), runtime.GetAtomizedName(3))) {
            tail1.AddClone(navigator1);
            tail1 = sequence1;
        }
        WriteOptional(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator navigator2 = default(XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(313), runtime.GetAtomizedName(3))) {
            tail2.AddClone(navigator2);
            tail2 = sequence2;
        }
        WriteRequired(runtime2, sequence2);
    }
    
    private static void aht(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator navigator1 = default(XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(313), runtime.GetAtomizedName(3))) {
            tail1.AddClone(navigator1);
            tail1 = sequence1;
        }
        WriteOptional(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator navigator2 = default(XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(60), runtime.GetAtomizedName(3))) {
            tail2.AddClone(navigator2);
            tail2 = sequence2;
        }
        WriteOptional(runtime2, sequence2);
        XmlQueryRuntime runtime3 = runtime;
        XmlQueryNodeSequence sequence3 = default(XmlQueryNodeSequence);
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator navigator3 = default(XPathNavigator);
        navigator3 = SyncToNavigator(navigator3, context);
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(312), runtime.GetAtomizedName(3))) {
            tail3.AddClone(navigator3);
            tail3 = sequence3;
        }
        WriteOptional(runtime3, sequence3);
        XmlQueryRuntime runtime4 = runtime;
        XmlQueryNodeSequence sequence4 = default(XmlQueryNodeSequence);
        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
        XmlQueryNodeSequence tail4 = sequence4;
        XPathNavigator navigator4 = default(XPathNavigator);
        navigator4 = SyncToNavigator(navigator4, context);
        if (navigator4.MoveToAttribute(runtime.GetAtomizedName(216), runtime.GetAtomizedName(3))) {
            tail4.AddClone(navigator4);
            tail4 = sequence4;
        }
        WriteOptional(runtime4, sequence4);
        ElementContentIterator iterator = default(ElementContentIterator);
        iterator.Create(context, runtime.GetAtomizedName(31), runtime.GetAtomizedName(309));
        for (;;) {
            if (!iterator.MoveNext()) {
                break;
            }
            ApplyTemplates(runtime, iterator.Current);
        }
    }
    
    private static void ahu(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        ElementContentIterator iterator = default(ElementContentIterator);
        iterator.Create(context, runtime.GetAtomizedName(314), runtime.GetAtomizedName(309));
        for (;;) {
            if (!iterator.MoveNext()) {
                break;
            }
            ApplyTemplates(runtime, iterator.Current);
        }
    }
}
