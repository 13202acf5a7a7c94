using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

#line hidden
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "2.0.0.0")]
[System.Runtime.InteropServices.ComVisibleAttribute(true)]
public static partial class cadenaoriginal_3_2 {
    private static System.Type[] ebTypes;
    
    private static System.Xml.XPath.XPathNavigator SyncToNavigator(System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator target) {
        if ((current != null)) {
            if (current.MoveTo(target)) {
                return current;
            }
        }
        return target.Clone();
    }
    
    private static void Execute(XmlQueryRuntime runtime) {
        cadenaoriginal_3_2.Root(runtime);
    }
    
    private static void Root(XmlQueryRuntime runtime) {
        XmlQueryOutput output;
        output = runtime.Output;
        output.WriteStartRoot();
        cadenaoriginal_3_2.ApplyTemplates(runtime, runtime.ExternalContext.DefaultDataSource);
        output.WriteEndRoot();
    }
    
    private static void aeb(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator) {
        XmlQueryOutput output;
        ElementContentIterator childIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator rootNavigator = default(System.Xml.XPath.XPathNavigator);
        output = runtime.Output;
        output.WriteString("|");
        rootNavigator = cadenaoriginal_3_2.SyncToNavigator(rootNavigator, navigator);
        rootNavigator.MoveToRoot();
        childIterator.Create(rootNavigator, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
        for (
        ; (childIterator.MoveNext() == true); 
        ) {
            cadenaoriginal_3_2.ApplyTemplates(runtime, childIterator.Current);
        }
        output.WriteString("||");
    }
    
    private static void aec(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator) {
        XmlQueryOutput output;
        XmlQueryRuntime attrRuntime2;
        XmlQueryNodeSequence attrSequence2 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail2;
        System.Xml.XPath.XPathNavigator attrNavigator2 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime4;
        XmlQueryNodeSequence attrSequence4 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail4;
        System.Xml.XPath.XPathNavigator attrNavigator4 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime5;
        XmlQueryNodeSequence attrSequence5 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail5;
        System.Xml.XPath.XPathNavigator attrNavigator5 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime6;
        XmlQueryNodeSequence attrSequence6 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail6;
        System.Xml.XPath.XPathNavigator attrNavigator6 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime7;
        XmlQueryNodeSequence attrSequence7 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail7;
        System.Xml.XPath.XPathNavigator attrNavigator7 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime8;
        XmlQueryNodeSequence attrSequence8 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail8;
        System.Xml.XPath.XPathNavigator attrNavigator8 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime9;
        XmlQueryNodeSequence attrSequence9 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail9;
        System.Xml.XPath.XPathNavigator attrNavigator9 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime10;
        XmlQueryNodeSequence attrSequence10 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail10;
        System.Xml.XPath.XPathNavigator attrNavigator10 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime11;
        XmlQueryNodeSequence attrSequence11 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail11;
        System.Xml.XPath.XPathNavigator attrNavigator11 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime12;
        XmlQueryNodeSequence attrSequence12 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail12;
        System.Xml.XPath.XPathNavigator attrNavigator12 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime13;
        XmlQueryNodeSequence attrSequence13 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail13;
        System.Xml.XPath.XPathNavigator attrNavigator13 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime14;
        XmlQueryNodeSequence attrSequence14 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail14;
        System.Xml.XPath.XPathNavigator attrNavigator14 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime15;
        XmlQueryNodeSequence attrSequence15 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail15;
        System.Xml.XPath.XPathNavigator attrNavigator15 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime16;
        XmlQueryNodeSequence attrSequence16 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail16;
        System.Xml.XPath.XPathNavigator attrNavigator16 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime17;
        XmlQueryNodeSequence attrSequence17 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail17;
        System.Xml.XPath.XPathNavigator attrNavigator17 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime18;
        XmlQueryNodeSequence attrSequence18 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail18;
        System.Xml.XPath.XPathNavigator attrNavigator18 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime19;
        XmlQueryNodeSequence attrSequence19 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail19;
        System.Xml.XPath.XPathNavigator attrNavigator19 = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator childIterator20 = default(ElementContentIterator);
        ElementContentIterator childIterator21 = default(ElementContentIterator);
        ElementContentIterator childIterator22 = default(ElementContentIterator);
        ElementContentIterator childIterator23 = default(ElementContentIterator);
        ElementContentIterator childIterator24 = default(ElementContentIterator);
        output = runtime.Output;
        attrRuntime2 = runtime;
        attrSequence2 = XmlQueryNodeSequence.CreateOrReuse(attrSequence2);
        attrTail2 = attrSequence2;
        attrNavigator2 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator2, navigator);
        if ((attrNavigator2.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) == true)) {
            attrTail2.AddClone(attrNavigator2);
            attrTail2 = attrSequence2;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime2, attrSequence2);
        attrRuntime4 = runtime;
        attrSequence4 = XmlQueryNodeSequence.CreateOrReuse(attrSequence4);
        attrTail4 = attrSequence4;
        attrNavigator4 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator4, navigator);
        if ((attrNavigator4.MoveToAttribute(runtime.GetAtomizedName(4), runtime.GetAtomizedName(3)) == true)) {
            attrTail4.AddClone(attrNavigator4);
            attrTail4 = attrSequence4;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime4, attrSequence4);
        attrRuntime5 = runtime;
        attrSequence5 = XmlQueryNodeSequence.CreateOrReuse(attrSequence5);
        attrTail5 = attrSequence5;
        attrNavigator5 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator5, navigator);
        if ((attrNavigator5.MoveToAttribute(runtime.GetAtomizedName(5), runtime.GetAtomizedName(3)) == true)) {
            attrTail5.AddClone(attrNavigator5);
            attrTail5 = attrSequence5;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime5, attrSequence5);
        attrRuntime6 = runtime;
        attrSequence6 = XmlQueryNodeSequence.CreateOrReuse(attrSequence6);
        attrTail6 = attrSequence6;
        attrNavigator6 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator6, navigator);
        if ((attrNavigator6.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(3)) == true)) {
            attrTail6.AddClone(attrNavigator6);
            attrTail6 = attrSequence6;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime6, attrSequence6);
        attrRuntime7 = runtime;
        attrSequence7 = XmlQueryNodeSequence.CreateOrReuse(attrSequence7);
        attrTail7 = attrSequence7;
        attrNavigator7 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator7, navigator);
        if ((attrNavigator7.MoveToAttribute(runtime.GetAtomizedName(7), runtime.GetAtomizedName(3)) == true)) {
            attrTail7.AddClone(attrNavigator7);
            attrTail7 = attrSequence7;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime7, attrSequence7);
        attrRuntime8 = runtime;
        attrSequence8 = XmlQueryNodeSequence.CreateOrReuse(attrSequence8);
        attrTail8 = attrSequence8;
        attrNavigator8 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator8, navigator);
        if ((attrNavigator8.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(3)) == true)) {
            attrTail8.AddClone(attrNavigator8);
            attrTail8 = attrSequence8;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime8, attrSequence8);
        attrRuntime9 = runtime;
        attrSequence9 = XmlQueryNodeSequence.CreateOrReuse(attrSequence9);
        attrTail9 = attrSequence9;
        attrNavigator9 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator9, navigator);
        if ((attrNavigator9.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(3)) == true)) {
            attrTail9.AddClone(attrNavigator9);
            attrTail9 = attrSequence9;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime9, attrSequence9);
        attrRuntime10 = runtime;
        attrSequence10 = XmlQueryNodeSequence.CreateOrReuse(attrSequence10);
        attrTail10 = attrSequence10;
        attrNavigator10 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator10, navigator);
        if ((attrNavigator10.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(3)) == true)) {
            attrTail10.AddClone(attrNavigator10);
            attrTail10 = attrSequence10;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime10, attrSequence10);
        attrRuntime11 = runtime;
        attrSequence11 = XmlQueryNodeSequence.CreateOrReuse(attrSequence11);
        attrTail11 = attrSequence11;
        attrNavigator11 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator11, navigator);
        if ((attrNavigator11.MoveToAttribute(runtime.GetAtomizedName(11), runtime.GetAtomizedName(3)) == true)) {
            attrTail11.AddClone(attrNavigator11);
            attrTail11 = attrSequence11;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime11, attrSequence11);
        attrRuntime12 = runtime;
        attrSequence12 = XmlQueryNodeSequence.CreateOrReuse(attrSequence12);
        attrTail12 = attrSequence12;
        attrNavigator12 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator12, navigator);
        if ((attrNavigator12.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(3)) == true)) {
            attrTail12.AddClone(attrNavigator12);
            attrTail12 = attrSequence12;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime12, attrSequence12);
        attrRuntime13 = runtime;
        attrSequence13 = XmlQueryNodeSequence.CreateOrReuse(attrSequence13);
        attrTail13 = attrSequence13;
        attrNavigator13 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator13, navigator);
        if ((attrNavigator13.MoveToAttribute(runtime.GetAtomizedName(13), runtime.GetAtomizedName(3)) == true)) {
            attrTail13.AddClone(attrNavigator13);
            attrTail13 = attrSequence13;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime13, attrSequence13);
        attrRuntime14 = runtime;
        attrSequence14 = XmlQueryNodeSequence.CreateOrReuse(attrSequence14);
        attrTail14 = attrSequence14;
        attrNavigator14 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator14, navigator);
        if ((attrNavigator14.MoveToAttribute(runtime.GetAtomizedName(14), runtime.GetAtomizedName(3)) == true)) {
            attrTail14.AddClone(attrNavigator14);
            attrTail14 = attrSequence14;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime14, attrSequence14);
        attrRuntime15 = runtime;
        attrSequence15 = XmlQueryNodeSequence.CreateOrReuse(attrSequence15);
        attrTail15 = attrSequence15;
        attrNavigator15 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator15, navigator);
        if ((attrNavigator15.MoveToAttribute(runtime.GetAtomizedName(15), runtime.GetAtomizedName(3)) == true)) {
            attrTail15.AddClone(attrNavigator15);
            attrTail15 = attrSequence15;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime15, attrSequence15);
        attrRuntime16 = runtime;
        attrSequence16 = XmlQueryNodeSequence.CreateOrReuse(attrSequence16);
        attrTail16 = attrSequence16;
        attrNavigator16 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator16, navigator);
        if ((attrNavigator16.MoveToAttribute(runtime.GetAtomizedName(16), runtime.GetAtomizedName(3)) == true)) {
            attrTail16.AddClone(attrNavigator16);
            attrTail16 = attrSequence16;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime16, attrSequence16);
        attrRuntime17 = runtime;
        attrSequence17 = XmlQueryNodeSequence.CreateOrReuse(attrSequence17);
        attrTail17 = attrSequence17;
        attrNavigator17 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator17, navigator);
        if ((attrNavigator17.MoveToAttribute(runtime.GetAtomizedName(17), runtime.GetAtomizedName(3)) == true)) {
            attrTail17.AddClone(attrNavigator17);
            attrTail17 = attrSequence17;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime17, attrSequence17);
        attrRuntime18 = runtime;
        attrSequence18 = XmlQueryNodeSequence.CreateOrReuse(attrSequence18);
        attrTail18 = attrSequence18;
        attrNavigator18 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator18, navigator);
        if ((attrNavigator18.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(3)) == true)) {
            attrTail18.AddClone(attrNavigator18);
            attrTail18 = attrSequence18;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime18, attrSequence18);
        attrRuntime19 = runtime;
        attrSequence19 = XmlQueryNodeSequence.CreateOrReuse(attrSequence19);
        attrTail19 = attrSequence19;
        attrNavigator19 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator19, navigator);
        if ((attrNavigator19.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(3)) == true)) {
            attrTail19.AddClone(attrNavigator19);
            attrTail19 = attrSequence19;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime19, attrSequence19);
        childIterator20.Create(navigator, runtime.GetAtomizedName(20), runtime.GetAtomizedName(1));
        for (
        ; (childIterator20.MoveNext() == true); 
        ) {
            cadenaoriginal_3_2.ApplyTemplates(runtime, childIterator20.Current);
        }
        childIterator21.Create(navigator, runtime.GetAtomizedName(21), runtime.GetAtomizedName(1));
        for (
        ; (childIterator21.MoveNext() == true); 
        ) {
            cadenaoriginal_3_2.ApplyTemplates(runtime, childIterator21.Current);
        }
        childIterator22.Create(navigator, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
        for (
        ; (childIterator22.MoveNext() == true); 
        ) {
            cadenaoriginal_3_2.ApplyTemplates(runtime, childIterator22.Current);
        }
        childIterator23.Create(navigator, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
        for (
        ; (childIterator23.MoveNext() == true); 
        ) {
            cadenaoriginal_3_2.ApplyTemplates(runtime, childIterator23.Current);
        }
        childIterator24.Create(navigator, runtime.GetAtomizedName(24), runtime.GetAtomizedName(1));
        for (
        ; (childIterator24.MoveNext() == true); 
        ) {
            cadenaoriginal_3_2.ApplyTemplates(runtime, childIterator24.Current);
        }
    }
    
    private static void aed(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator) {
        XmlQueryOutput output;
        XmlQueryRuntime attrRuntime25;
        XmlQueryNodeSequence attrSequence25 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail25;
        System.Xml.XPath.XPathNavigator attrNavigator25 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime26;
        XmlQueryNodeSequence attrSequence26 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail26;
        System.Xml.XPath.XPathNavigator attrNavigator26 = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator childIterator27 = default(ElementContentIterator);
        ElementContentIterator probeIterator28 = default(ElementContentIterator);
        XmlQueryRuntime groupRuntime28;
        XmlQueryNodeSequence groupSequence28 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence groupTail28;
        ElementContentIterator childIterator28 = default(ElementContentIterator);
        ElementContentIterator childIterator29 = default(ElementContentIterator);
        XmlQueryRuntime attrRuntime30;
        XmlQueryNodeSequence attrSequence30 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail30;
        System.Xml.XPath.XPathNavigator attrNavigator30 = default(System.Xml.XPath.XPathNavigator);
        output = runtime.Output;
        attrRuntime25 = runtime;
        attrSequence25 = XmlQueryNodeSequence.CreateOrReuse(attrSequence25);
        attrTail25 = attrSequence25;
        attrNavigator25 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator25, navigator);
        if ((attrNavigator25.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(3)) == true)) {
            attrTail25.AddClone(attrNavigator25);
            attrTail25 = attrSequence25;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime25, attrSequence25);
        attrRuntime26 = runtime;
        attrSequence26 = XmlQueryNodeSequence.CreateOrReuse(attrSequence26);
        attrTail26 = attrSequence26;
        attrNavigator26 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator26, navigator);
        if ((attrNavigator26.MoveToAttribute(runtime.GetAtomizedName(26), runtime.GetAtomizedName(3)) == true)) {
            attrTail26.AddClone(attrNavigator26);
            attrTail26 = attrSequence26;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime26, attrSequence26);
        childIterator27.Create(navigator, runtime.GetAtomizedName(27), runtime.GetAtomizedName(1));
        for (
        ; (childIterator27.MoveNext() == true); 
        ) {
            cadenaoriginal_3_2.ApplyTemplates(runtime, childIterator27.Current);
        }
        probeIterator28.Create(navigator, runtime.GetAtomizedName(28), runtime.GetAtomizedName(1));
        if ((probeIterator28.MoveNext() == true)) {
            groupRuntime28 = runtime;
            groupSequence28 = XmlQueryNodeSequence.CreateOrReuse(groupSequence28);
            groupTail28 = groupSequence28;
            childIterator28.Create(navigator, runtime.GetAtomizedName(28), runtime.GetAtomizedName(1));
            for (
            ; (childIterator28.MoveNext() == true); 
            ) {
                groupTail28.AddClone(childIterator28.Current);
                groupTail28 = groupSequence28;
            }
            cadenaoriginal_3_2.aji(groupRuntime28, groupSequence28);
        }
        childIterator29.Create(navigator, runtime.GetAtomizedName(29), runtime.GetAtomizedName(1));
        for (
        ; (childIterator29.MoveNext() == true); 
        ) {
            attrRuntime30 = runtime;
            attrSequence30 = XmlQueryNodeSequence.CreateOrReuse(attrSequence30);
            attrTail30 = attrSequence30;
            attrNavigator30 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator30, childIterator29.Current);
            if ((attrNavigator30.MoveToAttribute(runtime.GetAtomizedName(30), runtime.GetAtomizedName(3)) == true)) {
                attrTail30.AddClone(attrNavigator30);
                attrTail30 = attrSequence30;
            }
            cadenaoriginal_3_2.WriteRequired(attrRuntime30, attrSequence30);
        }
    }
    
    private static void aee(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator) {
        XmlQueryOutput output;
        XmlQueryRuntime attrRuntime25;
        XmlQueryNodeSequence attrSequence25 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail25;
        System.Xml.XPath.XPathNavigator attrNavigator25 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime26;
        XmlQueryNodeSequence attrSequence26 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail26;
        System.Xml.XPath.XPathNavigator attrNavigator26 = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator probeIterator31 = default(ElementContentIterator);
        XmlQueryRuntime groupRuntime31;
        XmlQueryNodeSequence groupSequence31 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence groupTail31;
        ElementContentIterator childIterator31 = default(ElementContentIterator);
        output = runtime.Output;
        attrRuntime25 = runtime;
        attrSequence25 = XmlQueryNodeSequence.CreateOrReuse(attrSequence25);
        attrTail25 = attrSequence25;
        attrNavigator25 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator25, navigator);
        if ((attrNavigator25.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(3)) == true)) {
            attrTail25.AddClone(attrNavigator25);
            attrTail25 = attrSequence25;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime25, attrSequence25);
        attrRuntime26 = runtime;
        attrSequence26 = XmlQueryNodeSequence.CreateOrReuse(attrSequence26);
        attrTail26 = attrSequence26;
        attrNavigator26 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator26, navigator);
        if ((attrNavigator26.MoveToAttribute(runtime.GetAtomizedName(26), runtime.GetAtomizedName(3)) == true)) {
            attrTail26.AddClone(attrNavigator26);
            attrTail26 = attrSequence26;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime26, attrSequence26);
        probeIterator31.Create(navigator, runtime.GetAtomizedName(31), runtime.GetAtomizedName(1));
        if ((probeIterator31.MoveNext() == true)) {
            groupRuntime31 = runtime;
            groupSequence31 = XmlQueryNodeSequence.CreateOrReuse(groupSequence31);
            groupTail31 = groupSequence31;
            childIterator31.Create(navigator, runtime.GetAtomizedName(31), runtime.GetAtomizedName(1));
            for (
            ; (childIterator31.MoveNext() == true); 
            ) {
                groupTail31.AddClone(childIterator31.Current);
                groupTail31 = groupSequence31;
            }
            cadenaoriginal_3_2.aji(groupRuntime31, groupSequence31);
        }
    }
    
    private static void aef(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator) {
        XmlQueryOutput output;
        ElementContentIterator childIterator = default(ElementContentIterator);
        output = runtime.Output;
        childIterator.Create(navigator, runtime.GetAtomizedName(32), runtime.GetAtomizedName(1));
        for (
        ; (childIterator.MoveNext() == true); 
        ) {
            cadenaoriginal_3_2.ApplyTemplates(runtime, childIterator.Current);
        }
    }
    
    private static void aeg(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator) {
        XmlQueryOutput output;
        ElementContentIterator outerIterator33 = default(ElementContentIterator);
        ElementContentIterator innerIterator34 = default(ElementContentIterator);
        XmlQueryRuntime attrRuntime35;
        XmlQueryNodeSequence attrSequence35 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail35;
        System.Xml.XPath.XPathNavigator attrNavigator35 = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator outerIterator36 = default(ElementContentIterator);
        ElementContentIterator innerIterator37 = default(ElementContentIterator);
        XmlQueryRuntime attrRuntime38;
        XmlQueryNodeSequence attrSequence38 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail38;
        System.Xml.XPath.XPathNavigator attrNavigator38 = default(System.Xml.XPath.XPathNavigator);
        output = runtime.Output;
        outerIterator33.Create(navigator, runtime.GetAtomizedName(33), runtime.GetAtomizedName(1));
        for (
        ; (outerIterator33.MoveNext() == true); 
        ) {
            innerIterator34.Create(outerIterator33.Current, runtime.GetAtomizedName(34), runtime.GetAtomizedName(1));
            for (
            ; (innerIterator34.MoveNext() == true); 
            ) {
                cadenaoriginal_3_2.ApplyTemplates(runtime, innerIterator34.Current);
            }
        }
        attrRuntime35 = runtime;
        attrSequence35 = XmlQueryNodeSequence.CreateOrReuse(attrSequence35);
        attrTail35 = attrSequence35;
        attrNavigator35 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator35, navigator);
        if ((attrNavigator35.MoveToAttribute(runtime.GetAtomizedName(35), runtime.GetAtomizedName(3)) == true)) {
            attrTail35.AddClone(attrNavigator35);
            attrTail35 = attrSequence35;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime35, attrSequence35);
        outerIterator36.Create(navigator, runtime.GetAtomizedName(36), runtime.GetAtomizedName(1));
        for (
        ; (outerIterator36.MoveNext() == true); 
        ) {
            innerIterator37.Create(outerIterator36.Current, runtime.GetAtomizedName(37), runtime.GetAtomizedName(1));
            for (
            ; (innerIterator37.MoveNext() == true); 
            ) {
                cadenaoriginal_3_2.ApplyTemplates(runtime, innerIterator37.Current);
            }
        }
        attrRuntime38 = runtime;
        attrSequence38 = XmlQueryNodeSequence.CreateOrReuse(attrSequence38);
        attrTail38 = attrSequence38;
        attrNavigator38 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator38, navigator);
        if ((attrNavigator38.MoveToAttribute(runtime.GetAtomizedName(38), runtime.GetAtomizedName(3)) == true)) {
            attrTail38.AddClone(attrNavigator38);
            attrTail38 = attrSequence38;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime38, attrSequence38);
    }
    
    private static void aeh(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator) {
        XmlQueryOutput output;
        XmlQueryRuntime attrRuntime39;
        XmlQueryNodeSequence attrSequence39 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail39;
        System.Xml.XPath.XPathNavigator attrNavigator39 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime40;
        XmlQueryNodeSequence attrSequence40 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail40;
        System.Xml.XPath.XPathNavigator attrNavigator40 = default(System.Xml.XPath.XPathNavigator);
        output = runtime.Output;
        attrRuntime39 = runtime;
        attrSequence39 = XmlQueryNodeSequence.CreateOrReuse(attrSequence39);
        attrTail39 = attrSequence39;
        attrNavigator39 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator39, navigator);
        if ((attrNavigator39.MoveToAttribute(runtime.GetAtomizedName(39), runtime.GetAtomizedName(3)) == true)) {
            attrTail39.AddClone(attrNavigator39);
            attrTail39 = attrSequence39;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime39, attrSequence39);
        attrRuntime40 = runtime;
        attrSequence40 = XmlQueryNodeSequence.CreateOrReuse(attrSequence40);
        attrTail40 = attrSequence40;
        attrNavigator40 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator40, navigator);
        if ((attrNavigator40.MoveToAttribute(runtime.GetAtomizedName(40), runtime.GetAtomizedName(3)) == true)) {
            attrTail40.AddClone(attrNavigator40);
            attrTail40 = attrSequence40;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime40, attrSequence40);
    }
    
    private static void aei(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator) {
        XmlQueryOutput output;
        XmlQueryRuntime attrRuntime39;
        XmlQueryNodeSequence attrSequence39 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail39;
        System.Xml.XPath.XPathNavigator attrNavigator39 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime41;
        XmlQueryNodeSequence attrSequence41 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail41;
        System.Xml.XPath.XPathNavigator attrNavigator41 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime40;
        XmlQueryNodeSequence attrSequence40 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail40;
        System.Xml.XPath.XPathNavigator attrNavigator40 = default(System.Xml.XPath.XPathNavigator);
        output = runtime.Output;
        attrRuntime39 = runtime;
        attrSequence39 = XmlQueryNodeSequence.CreateOrReuse(attrSequence39);
        attrTail39 = attrSequence39;
        attrNavigator39 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator39, navigator);
        if ((attrNavigator39.MoveToAttribute(runtime.GetAtomizedName(39), runtime.GetAtomizedName(3)) == true)) {
            attrTail39.AddClone(attrNavigator39);
            attrTail39 = attrSequence39;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime39, attrSequence39);
        attrRuntime41 = runtime;
        attrSequence41 = XmlQueryNodeSequence.CreateOrReuse(attrSequence41);
        attrTail41 = attrSequence41;
        attrNavigator41 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator41, navigator);
        if ((attrNavigator41.MoveToAttribute(runtime.GetAtomizedName(41), runtime.GetAtomizedName(3)) == true)) {
            attrTail41.AddClone(attrNavigator41);
            attrTail41 = attrSequence41;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime41, attrSequence41);
        attrRuntime40 = runtime;
        attrSequence40 = XmlQueryNodeSequence.CreateOrReuse(attrSequence40);
        attrTail40 = attrSequence40;
        attrNavigator40 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator40, navigator);
        if ((attrNavigator40.MoveToAttribute(runtime.GetAtomizedName(40), runtime.GetAtomizedName(3)) == true)) {
            attrTail40.AddClone(attrNavigator40);
            attrTail40 = attrSequence40;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime40, attrSequence40);
    }
    
    private static void aej(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator) {
        XmlQueryOutput output;
        NodeKindContentIterator elementIterator = default(NodeKindContentIterator);
        output = runtime.Output;
        elementIterator.Create(navigator, System.Xml.XPath.XPathNodeType.Element);
        for (
        ; (elementIterator.MoveNext() == true); 
        ) {
            cadenaoriginal_3_2.ApplyTemplates(runtime, elementIterator.Current);
        }
    }
    
    private static void aek(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator) {
        XmlQueryOutput output;
        XmlQueryRuntime attrRuntime42;
        XmlQueryNodeSequence attrSequence42 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail42;
        System.Xml.XPath.XPathNavigator attrNavigator42 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime43;
        XmlQueryNodeSequence attrSequence43 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail43;
        System.Xml.XPath.XPathNavigator attrNavigator43 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime8;
        XmlQueryNodeSequence attrSequence8 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail8;
        System.Xml.XPath.XPathNavigator attrNavigator8 = default(System.Xml.XPath.XPathNavigator);
        XmlQueryRuntime attrRuntime12;
        XmlQueryNodeSequence attrSequence12 = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence attrTail12;
        System.Xml.XPath.XPathNavigator attrNavigator12 = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator childIterator22 = default(ElementContentIterator);
        output = runtime.Output;
        attrRuntime42 = runtime;
        attrSequence42 = XmlQueryNodeSequence.CreateOrReuse(attrSequence42);
        attrTail42 = attrSequence42;
        attrNavigator42 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator42, navigator);
        if ((attrNavigator42.MoveToAttribute(runtime.GetAtomizedName(42), runtime.GetAtomizedName(3)) == true)) {
            attrTail42.AddClone(attrNavigator42);
            attrTail42 = attrSequence42;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime42, attrSequence42);
        attrRuntime43 = runtime;
        attrSequence43 = XmlQueryNodeSequence.CreateOrReuse(attrSequence43);
        attrTail43 = attrSequence43;
        attrNavigator43 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator43, navigator);
        if ((attrNavigator43.MoveToAttribute(runtime.GetAtomizedName(43), runtime.GetAtomizedName(3)) == true)) {
            attrTail43.AddClone(attrNavigator43);
            attrTail43 = attrSequence43;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime43, attrSequence43);
        attrRuntime8 = runtime;
        attrSequence8 = XmlQueryNodeSequence.CreateOrReuse(attrSequence8);
        attrTail8 = attrSequence8;
        attrNavigator8 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator8, navigator);
        if ((attrNavigator8.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(3)) == true)) {
            attrTail8.AddClone(attrNavigator8);
            attrTail8 = attrSequence8;
        }
        cadenaoriginal_3_2.WriteOptional(attrRuntime8, attrSequence8);
        attrRuntime12 = runtime;
        attrSequence12 = XmlQueryNodeSequence.CreateOrReuse(attrSequence12);
        attrTail12 = attrSequence12;
        attrNavigator12 = cadenaoriginal_3_2.SyncToNavigator(attrNavigator12, navigator);
        if ((attrNavigator12.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(3)) == true)) {
            attrTail12.AddClone(attrNavigator12);
            attrTail12 = attrSequence12;
        }
        cadenaoriginal_3_2.WriteRequired(attrRuntime12, attrSequence12);
        childIterator22.Create(navigator, runtime.GetAtomizedName(22), runtime.GetAtomizedName(44));
        for (
        ; (childIterator22.MoveNext() == true); 
        ) {
            cadenaoriginal_3_2.ApplyTemplates(runtime, childIterator22.Current);
        }
    }
    
    private static void ael(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator) {
        XmlQueryOutput output;
        ElementContentIterator childIterator = default(ElementContentIterator);
        output = runtime.Output;
        childIterator.Create(navigator, runtime.GetAtomizedName(45), runtime.GetAtomizedName(44));
        for (
        ; (childIterator.MoveNext() == true); 
        ) {
            cadenaoriginal_3_2.ApplyTemplates(runtime, childIterator.Current);
        }
    }
    
    private static void aem(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator) {
        XmlQueryOutput output;
        ElementContentIterator childIterator = default(ElementContentIterator);
        output = runtime.Output;
        childIterator.Create(navigator, runtime.GetAtomizedName(37), runtime.GetAtomizedName(44));
        for (
        ; (childIterator.MoveNext() == true); 
        ) {
            cadenaoriginal_3_2.ApplyTemplates(runtime, childIterator.Current);
        }
    }
}
