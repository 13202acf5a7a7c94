/*
 * Reads attributes and child elements of one context element, given by navigator1, and hands them
 * on in a fixed order. For each attribute slot, a method builds a fresh node sequence holding that
 * attribute, or nothing when it is absent, and passes it to WriteRequired or WriteOptional. After
 * its attributes, a method may walk child elements of a given name and namespace and pass each one
 * to ApplyTemplates, which carries the walk further down the tree. Names are fetched by index
 * through runtime.GetAtomizedName. All attribute lookups use namespace index 3, and child lookups
 * use 329 or 369. The methods share no state but the runtime, so the order of calls inside each
 * method is the only order they impose.
 */
#pragma warning disable 1591

public static partial class cadenaoriginal_3_2
{

    /// <summary>
    /// Five attribute slots, 355, 356, 357, 353 and 354, each through WriteRequired, and no
    /// children. The output order follows the order of the calls, not the size of the index, so 353
    /// and 354 come after 357 here.
    /// </summary>
    private static void aii(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqTmp = null;
        // CreateOrReuse is handed null, so it returns a new, empty sequence. Nothing from an
        // earlier slot or an earlier call can remain in it.
        seqTmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq = seqTmp;
        System.Xml.XPath.XPathNavigator node = null;
        // Each slot gets its own navigator from navigator1 instead of reusing the previous slot's
        // navigator. A MoveToAttribute in an earlier slot may have left that earlier navigator on
        // an attribute rather than on the element.
        node = SyncToNavigator(node, navigator1);
        // MoveToAttribute needs both the local name and the namespace to match. On a miss it
        // returns false and leaves the navigator where it was, so the sequence stays empty.
        if (node.MoveToAttribute(runtime.GetAtomizedName(355), runtime.GetAtomizedName(3)))
        {
            // AddClone stores a copy of the navigator's position. The stored item keeps pointing
            // at the attribute even if node moves later. For example, an element that carries 355
            // gives seqTmp exactly one item.
            seq.AddClone(node);
            seq = seqTmp;
        }
        // This call is made whether or not the attribute was found. On a miss the helper gets an
        // empty sequence, so a missing attribute is left to WriteRequired rather than skipped here.
        WriteRequired(runtimeCopy, seqTmp);
        // The second slot repeats the same steps with its own runtime alias, sequence and
        // navigator, so a hit or miss on 355 has no effect on the lookup of 356.
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1Tmp = null;
        seq1Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1 = seq1Tmp;
        System.Xml.XPath.XPathNavigator node1 = null;
        node1 = SyncToNavigator(node1, navigator1);
        // Same namespace index 3 as every other attribute lookup in this part. Only the local-name
        // index changes from slot to slot.
        if (node1.MoveToAttribute(runtime.GetAtomizedName(356), runtime.GetAtomizedName(3)))
        {
            seq1.AddClone(node1);
            seq1 = seq1Tmp;
        }
        // Each slot reaches its helper whether or not 356 was found. An element with none of the
        // five attributes still produces five calls, each with an empty sequence.
        WriteRequired(runtime1, seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2Tmp = null;
        seq2Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq2Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2 = seq2Tmp;
        System.Xml.XPath.XPathNavigator node2 = null;
        node2 = SyncToNavigator(node2, navigator1);
        // Third slot, attribute 357, built the same way as the first two.
        if (node2.MoveToAttribute(runtime.GetAtomizedName(357), runtime.GetAtomizedName(3)))
        {
            seq2.AddClone(node2);
            seq2 = seq2Tmp;
        }
        WriteRequired(runtime2, seq2Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq3Tmp = null;
        seq3Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq3Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq3 = seq3Tmp;
        System.Xml.XPath.XPathNavigator node3 = null;
        node3 = SyncToNavigator(node3, navigator1);
        // Index 353 is lower than 355 through 357 but is looked up fourth. Moving this block would
        // change the order in which WriteRequired sees the slots.
        if (node3.MoveToAttribute(runtime.GetAtomizedName(353), runtime.GetAtomizedName(3)))
        {
            seq3.AddClone(node3);
            seq3 = seq3Tmp;
        }
        WriteRequired(runtime3, seq3Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq4Tmp = null;
        seq4Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq4Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq4 = seq4Tmp;
        System.Xml.XPath.XPathNavigator node4 = null;
        node4 = SyncToNavigator(node4, navigator1);
        // Fifth and last slot. The method ends after its WriteRequired call without touching child
        // elements.
        if (node4.MoveToAttribute(runtime.GetAtomizedName(354), runtime.GetAtomizedName(3)))
        {
            seq4.AddClone(node4);
            seq4 = seq4Tmp;
        }
        // Nothing after this call, so any child elements of the context element are not passed on
        // by this method.
        WriteRequired(runtime4, seq4Tmp);
    }
    
    /// <summary>
    /// Emits attributes 358 and 359 through WriteOptional, unlike the WriteRequired calls in aii. Swapping the helper
    /// changes how a value is written. It then passes every child element named 177 in namespace
    /// 329 to ApplyTemplates.
    /// </summary>
    private static void aij(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqTmp = null;
        seqTmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq = seqTmp;
        System.Xml.XPath.XPathNavigator node = null;
        node = SyncToNavigator(node, navigator1);
        // First of two slots, attribute 358 in namespace index 3.
        if (node.MoveToAttribute(runtime.GetAtomizedName(358), runtime.GetAtomizedName(3)))
        {
            seq.AddClone(node);
            seq = seqTmp;
        }
        // The sequence holds either the one attribute or nothing. WriteOptional receives it in
        // both cases, because no branch skips the call.
        WriteOptional(runtimeCopy, seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1Tmp = null;
        seq1Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1 = seq1Tmp;
        System.Xml.XPath.XPathNavigator node1 = null;
        node1 = SyncToNavigator(node1, navigator1);
        // Second slot, attribute 359. It uses a fresh navigator from navigator1, so the earlier
        // move to 358 does not affect this lookup.
        if (node1.MoveToAttribute(runtime.GetAtomizedName(359), runtime.GetAtomizedName(3)))
        {
            seq1.AddClone(node1);
            seq1 = seq1Tmp;
        }
        WriteOptional(runtime1, seq1Tmp);
        // A new iterator is created for each call of the method. A nested ApplyTemplates call that
        // reaches this method again gets its own iterator and cannot disturb this loop.
        System.Xml.Xsl.Runtime.ElementContentIterator iter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // Only child elements whose local name is 177 and whose namespace is 329 are selected.
        // Text, attributes and differently named children are skipped.
        iter.Create(navigator1, runtime.GetAtomizedName(177), runtime.GetAtomizedName(329));
        // With no matching child, MoveNext returns false at once and the loop body never runs.
        while (iter.MoveNext())
        {
            // Children are visited in document order. For example, three children named 177 with
            // another element between them lead to three ApplyTemplates calls, and the other
            // element is not visited.
            ApplyTemplates(runtime, iter.Current);
        }
    }
    
    /// <summary>
    /// Emits attributes 178, 174, 32 and 69, all through WriteRequired, and visits no children. Attributes
    /// 174, 32 and 69 also appear in the same order in aim, so a change to that shared order has to
    /// be made in both methods.
    /// </summary>
    private static void aik(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqTmp = null;
        seqTmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq = seqTmp;
        System.Xml.XPath.XPathNavigator node = null;
        node = SyncToNavigator(node, navigator1);
        // The first slot is the only one that differs from aim, which starts with 361 instead of
        // 178.
        if (node.MoveToAttribute(runtime.GetAtomizedName(178), runtime.GetAtomizedName(3)))
        {
            seq.AddClone(node);
            seq = seqTmp;
        }
        // Called even on an empty sequence, so each of the four slots is always handed to WriteRequired.
        WriteRequired(runtimeCopy, seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1Tmp = null;
        seq1Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1 = seq1Tmp;
        System.Xml.XPath.XPathNavigator node1 = null;
        node1 = SyncToNavigator(node1, navigator1);
        // Attribute 174 opens the run of three slots that aim repeats in the same order.
        if (node1.MoveToAttribute(runtime.GetAtomizedName(174), runtime.GetAtomizedName(3)))
        {
            seq1.AddClone(node1);
            seq1 = seq1Tmp;
        }
        WriteRequired(runtime1, seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2Tmp = null;
        seq2Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq2Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2 = seq2Tmp;
        System.Xml.XPath.XPathNavigator node2 = null;
        node2 = SyncToNavigator(node2, navigator1);
        // Attribute 32, the second of the three slots shared with aim.
        if (node2.MoveToAttribute(runtime.GetAtomizedName(32), runtime.GetAtomizedName(3)))
        {
            seq2.AddClone(node2);
            seq2 = seq2Tmp;
        }
        WriteRequired(runtime2, seq2Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq3Tmp = null;
        seq3Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq3Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq3 = seq3Tmp;
        System.Xml.XPath.XPathNavigator node3 = null;
        node3 = SyncToNavigator(node3, navigator1);
        // Attribute 69, the last slot shared with aim and the last slot of this method.
        if (node3.MoveToAttribute(runtime.GetAtomizedName(69), runtime.GetAtomizedName(3)))
        {
            seq3.AddClone(node3);
            seq3 = seq3Tmp;
        }
        // The method returns here, so this element's children are not visited from this method.
        WriteRequired(runtime3, seq3Tmp);
    }
    
    /// <summary>
    /// Emits nothing itself. It only passes each child element named 360 in namespace 329 to ApplyTemplates,
    /// in document order. With no such child it adds nothing.
    /// </summary>
    private static void ail(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The method reads no attributes at all. It builds only this child iterator.
        System.Xml.Xsl.Runtime.ElementContentIterator iter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // Selects children with local name 360 in namespace 329. Children with the same local name
        // in another namespace do not match.
        iter.Create(navigator1, runtime.GetAtomizedName(360), runtime.GetAtomizedName(329));
        // Each MoveNext moves to the next matching child. The loop ends when none are left.
        while (iter.MoveNext())
        {
            // ApplyTemplates receives the current child navigator. The next MoveNext call
            // repositions the iterator.
            ApplyTemplates(runtime, iter.Current);
        }
    }
    
    /// <summary>
    /// Four attribute slots, 361, 174, 32 and 69, each through WriteRequired, then two child
    /// passes. The first pass handles children named 362 and the second handles children named 363,
    /// both in namespace 329. Because the passes are separate, every 362 child is handled before
    /// any 363 child. For example, children in the order 363, 362, 363 reach ApplyTemplates as 362,
    /// 363, 363.
    /// </summary>
    private static void aim(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqTmp = null;
        seqTmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq = seqTmp;
        System.Xml.XPath.XPathNavigator node = null;
        node = SyncToNavigator(node, navigator1);
        // Attribute 361 takes the first slot here, where aik has 178. The three slots that follow
        // match aik's.
        if (node.MoveToAttribute(runtime.GetAtomizedName(361), runtime.GetAtomizedName(3)))
        {
            seq.AddClone(node);
            seq = seqTmp;
        }
        // Each of the four slots reaches WriteRequired even when its attribute is absent.
        WriteRequired(runtimeCopy, seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1Tmp = null;
        seq1Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1 = seq1Tmp;
        System.Xml.XPath.XPathNavigator node1 = null;
        node1 = SyncToNavigator(node1, navigator1);
        // Attribute 174, shared with aik and in the same position after the first slot.
        if (node1.MoveToAttribute(runtime.GetAtomizedName(174), runtime.GetAtomizedName(3)))
        {
            seq1.AddClone(node1);
            seq1 = seq1Tmp;
        }
        WriteRequired(runtime1, seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2Tmp = null;
        seq2Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq2Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2 = seq2Tmp;
        System.Xml.XPath.XPathNavigator node2 = null;
        node2 = SyncToNavigator(node2, navigator1);
        // Attribute 32, written in the same way as in aik.
        if (node2.MoveToAttribute(runtime.GetAtomizedName(32), runtime.GetAtomizedName(3)))
        {
            seq2.AddClone(node2);
            seq2 = seq2Tmp;
        }
        WriteRequired(runtime2, seq2Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq3Tmp = null;
        seq3Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq3Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq3 = seq3Tmp;
        System.Xml.XPath.XPathNavigator node3 = null;
        node3 = SyncToNavigator(node3, navigator1);
        // Attribute 69, the last of the four slots before the child passes begin.
        if (node3.MoveToAttribute(runtime.GetAtomizedName(69), runtime.GetAtomizedName(3)))
        {
            seq3.AddClone(node3);
            seq3 = seq3Tmp;
        }
        WriteRequired(runtime3, seq3Tmp);
        System.Xml.Xsl.Runtime.ElementContentIterator iter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // The first child pass matches only local name 362 in namespace 329. It runs to the end
        // before the second pass starts.
        iter.Create(navigator1, runtime.GetAtomizedName(362), runtime.GetAtomizedName(329));
        while (iter.MoveNext())
        {
            ApplyTemplates(runtime, iter.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator iter1 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // The second pass scans the children again from the start, this time for name 363. A child
        // of either name is visited exactly once.
        iter1.Create(navigator1, runtime.GetAtomizedName(363), runtime.GetAtomizedName(329));
        while (iter1.MoveNext())
        {
            ApplyTemplates(runtime, iter1.Current);
        }
    }
    
    /// <summary>
    /// A single attribute, 364, written through WriteRequired. Nothing else of the element is read.
    /// </summary>
    private static void ain(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqTmp = null;
        seqTmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq = seqTmp;
        System.Xml.XPath.XPathNavigator node = null;
        node = SyncToNavigator(node, navigator1);
        // The only lookup in this method. If the element lacks 364, the slot is still handed to
        // WriteRequired with an empty sequence.
        if (node.MoveToAttribute(runtime.GetAtomizedName(364), runtime.GetAtomizedName(3)))
        {
            seq.AddClone(node);
            seq = seqTmp;
        }
        // The method ends after this call and does not walk any children.
        WriteRequired(runtimeCopy, seqTmp);
    }
    
    /// <summary>
    /// Emits attributes 365, 269 and 366 in that order, each through WriteRequired, and walks no children.
    /// </summary>
    private static void aio(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqTmp = null;
        seqTmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq = seqTmp;
        System.Xml.XPath.XPathNavigator node = null;
        node = SyncToNavigator(node, navigator1);
        // First of three slots, attribute 365.
        if (node.MoveToAttribute(runtime.GetAtomizedName(365), runtime.GetAtomizedName(3)))
        {
            seq.AddClone(node);
            seq = seqTmp;
        }
        WriteRequired(runtimeCopy, seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1Tmp = null;
        seq1Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1 = seq1Tmp;
        System.Xml.XPath.XPathNavigator node1 = null;
        node1 = SyncToNavigator(node1, navigator1);
        // Attribute 269 is looked up second, between 365 and 366. The call order, not the index,
        // sets where it comes.
        if (node1.MoveToAttribute(runtime.GetAtomizedName(269), runtime.GetAtomizedName(3)))
        {
            seq1.AddClone(node1);
            seq1 = seq1Tmp;
        }
        WriteRequired(runtime1, seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2Tmp = null;
        seq2Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq2Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2 = seq2Tmp;
        System.Xml.XPath.XPathNavigator node2 = null;
        node2 = SyncToNavigator(node2, navigator1);
        // Third slot, attribute 366. The method then ends without a child walk.
        if (node2.MoveToAttribute(runtime.GetAtomizedName(366), runtime.GetAtomizedName(3)))
        {
            seq2.AddClone(node2);
            seq2 = seq2Tmp;
        }
        WriteRequired(runtime2, seq2Tmp);
    }
    
    /// <summary>
    /// Passes each child element named 179 in namespace 329 to ApplyTemplates and writes nothing itself. With
    /// no match it adds nothing.
    /// </summary>
    private static void aip(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator iter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // Selects children named 179 in namespace 329. No attribute of the context element is
        // read.
        iter.Create(navigator1, runtime.GetAtomizedName(179), runtime.GetAtomizedName(329));
        // If no child matches, the loop body never runs and the method adds nothing.
        while (iter.MoveNext())
        {
            ApplyTemplates(runtime, iter.Current);
        }
    }
    
    /// <summary>
    /// The first two attributes, 180 and 181, go through WriteRequired; the third, 367, goes through WriteOptional. The
    /// helper is chosen per attribute, so it must not be unified across the method.
    /// </summary>
    private static void aiq(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqTmp = null;
        seqTmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq = seqTmp;
        System.Xml.XPath.XPathNavigator node = null;
        node = SyncToNavigator(node, navigator1);
        // Attribute 180, the first of two slots written through WriteRequired.
        if (node.MoveToAttribute(runtime.GetAtomizedName(180), runtime.GetAtomizedName(3)))
        {
            seq.AddClone(node);
            seq = seqTmp;
        }
        WriteRequired(runtimeCopy, seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1Tmp = null;
        seq1Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1 = seq1Tmp;
        System.Xml.XPath.XPathNavigator node1 = null;
        node1 = SyncToNavigator(node1, navigator1);
        // Attribute 181, the second WriteRequired slot.
        if (node1.MoveToAttribute(runtime.GetAtomizedName(181), runtime.GetAtomizedName(3)))
        {
            seq1.AddClone(node1);
            seq1 = seq1Tmp;
        }
        WriteRequired(runtime1, seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2Tmp = null;
        seq2Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq2Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2 = seq2Tmp;
        System.Xml.XPath.XPathNavigator node2 = null;
        node2 = SyncToNavigator(node2, navigator1);
        // Attribute 367 is the only slot in this method that goes to WriteOptional.
        if (node2.MoveToAttribute(runtime.GetAtomizedName(367), runtime.GetAtomizedName(3)))
        {
            seq2.AddClone(node2);
            seq2 = seq2Tmp;
        }
        // WriteOptional is given an empty sequence when attribute 367 is absent.
        WriteOptional(runtime2, seq2Tmp);
    }
    
    /// <summary>
    /// The longest attribute run in this part: 52 through WriteRequired, 368 through WriteOptional, 53 through WriteRequired,
    /// then 300 to 308 through WriteOptional, eleven slots in all. After that it walks five kinds of children
    /// in namespace 369.
    /// </summary>
    private static void air(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqTmp = null;
        seqTmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq = seqTmp;
        System.Xml.XPath.XPathNavigator node = null;
        node = SyncToNavigator(node, navigator1);
        // Attribute 52 opens the method and is one of only two slots here sent to WriteRequired.
        if (node.MoveToAttribute(runtime.GetAtomizedName(52), runtime.GetAtomizedName(3)))
        {
            seq.AddClone(node);
            seq = seqTmp;
        }
        WriteRequired(runtimeCopy, seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1Tmp = null;
        seq1Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1 = seq1Tmp;
        System.Xml.XPath.XPathNavigator node1 = null;
        node1 = SyncToNavigator(node1, navigator1);
        // Attribute 368 sits between the two WriteRequired slots, 52 and 53.
        if (node1.MoveToAttribute(runtime.GetAtomizedName(368), runtime.GetAtomizedName(3)))
        {
            seq1.AddClone(node1);
            seq1 = seq1Tmp;
        }
        // The WriteRequired and WriteOptional calls alternate at the start of this method. Each call matches the
        // helper chosen for that one attribute.
        WriteOptional(runtime1, seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2Tmp = null;
        seq2Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq2Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2 = seq2Tmp;
        System.Xml.XPath.XPathNavigator node2 = null;
        node2 = SyncToNavigator(node2, navigator1);
        // Attribute 53 is the second and last WriteRequired slot in this method.
        if (node2.MoveToAttribute(runtime.GetAtomizedName(53), runtime.GetAtomizedName(3)))
        {
            seq2.AddClone(node2);
            seq2 = seq2Tmp;
        }
        WriteRequired(runtime2, seq2Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq3Tmp = null;
        seq3Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq3Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq3 = seq3Tmp;
        System.Xml.XPath.XPathNavigator node3 = null;
        node3 = SyncToNavigator(node3, navigator1);
        // Attribute 300 starts the run of nine WriteOptional slots that ends at 308.
        if (node3.MoveToAttribute(runtime.GetAtomizedName(300), runtime.GetAtomizedName(3)))
        {
            seq3.AddClone(node3);
            seq3 = seq3Tmp;
        }
        // From here to the last attribute, 300 through 308 run in rising order, one block each,
        // all through WriteOptional.
        WriteOptional(runtime3, seq3Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq4Tmp = null;
        seq4Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq4Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq4 = seq4Tmp;
        System.Xml.XPath.XPathNavigator node4 = null;
        node4 = SyncToNavigator(node4, navigator1);
        // Attribute 301, the next slot in the WriteOptional run.
        if (node4.MoveToAttribute(runtime.GetAtomizedName(301), runtime.GetAtomizedName(3)))
        {
            seq4.AddClone(node4);
            seq4 = seq4Tmp;
        }
        WriteOptional(runtime4, seq4Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq5Tmp = null;
        seq5Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq5Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq5 = seq5Tmp;
        System.Xml.XPath.XPathNavigator node5 = null;
        node5 = SyncToNavigator(node5, navigator1);
        // Attribute 302. Each block in the run builds its own sequence, so a miss here leaves only
        // this slot empty.
        if (node5.MoveToAttribute(runtime.GetAtomizedName(302), runtime.GetAtomizedName(3)))
        {
            seq5.AddClone(node5);
            seq5 = seq5Tmp;
        }
        WriteOptional(runtime5, seq5Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime6 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq6Tmp = null;
        seq6Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq6Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq6 = seq6Tmp;
        System.Xml.XPath.XPathNavigator node6 = null;
        node6 = SyncToNavigator(node6, navigator1);
        // Attribute 303, built and handed on in the same way as the slots before it.
        if (node6.MoveToAttribute(runtime.GetAtomizedName(303), runtime.GetAtomizedName(3)))
        {
            seq6.AddClone(node6);
            seq6 = seq6Tmp;
        }
        WriteOptional(runtime6, seq6Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime7 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq7Tmp = null;
        seq7Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq7Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq7 = seq7Tmp;
        System.Xml.XPath.XPathNavigator node7 = null;
        node7 = SyncToNavigator(node7, navigator1);
        // Attribute 304, the fifth slot of the run that starts at 300.
        if (node7.MoveToAttribute(runtime.GetAtomizedName(304), runtime.GetAtomizedName(3)))
        {
            seq7.AddClone(node7);
            seq7 = seq7Tmp;
        }
        WriteOptional(runtime7, seq7Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime8 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq8Tmp = null;
        seq8Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq8Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq8 = seq8Tmp;
        System.Xml.XPath.XPathNavigator node8 = null;
        node8 = SyncToNavigator(node8, navigator1);
        // Attribute 305. The order of the run follows the order of these blocks, not any sort on
        // the index.
        if (node8.MoveToAttribute(runtime.GetAtomizedName(305), runtime.GetAtomizedName(3)))
        {
            seq8.AddClone(node8);
            seq8 = seq8Tmp;
        }
        WriteOptional(runtime8, seq8Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime9 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq9Tmp = null;
        seq9Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq9Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq9 = seq9Tmp;
        System.Xml.XPath.XPathNavigator node9 = null;
        node9 = SyncToNavigator(node9, navigator1);
        // Attribute 306, seventh in the run.
        if (node9.MoveToAttribute(runtime.GetAtomizedName(306), runtime.GetAtomizedName(3)))
        {
            seq9.AddClone(node9);
            seq9 = seq9Tmp;
        }
        WriteOptional(runtime9, seq9Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime10 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq10Tmp = null;
        seq10Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq10Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq10 = seq10Tmp;
        System.Xml.XPath.XPathNavigator node10 = null;
        node10 = SyncToNavigator(node10, navigator1);
        // Attribute 307, the slot before last.
        if (node10.MoveToAttribute(runtime.GetAtomizedName(307), runtime.GetAtomizedName(3)))
        {
            seq10.AddClone(node10);
            seq10 = seq10Tmp;
        }
        WriteOptional(runtime10, seq10Tmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime11 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq11Tmp = null;
        seq11Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq11Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq11 = seq11Tmp;
        System.Xml.XPath.XPathNavigator node11 = null;
        node11 = SyncToNavigator(node11, navigator1);
        // Attribute 308, the eleventh and last attribute slot. Only after this call do the child
        // walks begin.
        if (node11.MoveToAttribute(runtime.GetAtomizedName(308), runtime.GetAtomizedName(3)))
        {
            seq11.AddClone(node11);
            seq11 = seq11Tmp;
        }
        WriteOptional(runtime11, seq11Tmp);
        System.Xml.Xsl.Runtime.ElementContentIterator iter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // The child walks switch to namespace 369, where the methods above use 329. A child named
        // 20 in namespace 329 would not match.
        iter.Create(navigator1, runtime.GetAtomizedName(20), runtime.GetAtomizedName(369));
        while (iter.MoveNext())
        {
            ApplyTemplates(runtime, iter.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator iter1 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // The second pass scans all children again, for name 370. Every child named 20 has already
        // gone to ApplyTemplates before this pass.
        iter1.Create(navigator1, runtime.GetAtomizedName(370), runtime.GetAtomizedName(369));
        while (iter1.MoveNext())
        {
            ApplyTemplates(runtime, iter1.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator iter2 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // Third pass, for name 21. Index 21 comes after 370 in the call order, so output is
        // grouped by pass, not by index.
        iter2.Create(navigator1, runtime.GetAtomizedName(21), runtime.GetAtomizedName(369));
        while (iter2.MoveNext())
        {
            ApplyTemplates(runtime, iter2.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator iter3 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // Fourth pass, for name 310. Example: children in the order 311, 20, 310 reach
        // ApplyTemplates as 20, 310, 311.
        iter3.Create(navigator1, runtime.GetAtomizedName(310), runtime.GetAtomizedName(369));
        while (iter3.MoveNext())
        {
            ApplyTemplates(runtime, iter3.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator iter4 = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // Fifth and last pass, for name 311. A child whose name matches none of the five passes is
        // never visited.
        iter4.Create(navigator1, runtime.GetAtomizedName(311), runtime.GetAtomizedName(369));
        while (iter4.MoveNext())
        {
            ApplyTemplates(runtime, iter4.Current);
        }
    }
    
    /// <summary>
    /// Writes attribute 312 through WriteOptional, then passes each child named 31 in namespace 369 to ApplyTemplates.
    /// </summary>
    private static void ais(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqTmp = null;
        seqTmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq = seqTmp;
        System.Xml.XPath.XPathNavigator node = null;
        node = SyncToNavigator(node, navigator1);
        // Attribute 312, the only attribute slot in this method.
        if (node.MoveToAttribute(runtime.GetAtomizedName(312), runtime.GetAtomizedName(3)))
        {
            seq.AddClone(node);
            seq = seqTmp;
        }
        // Runs even when attribute 312 is missing, so WriteOptional always sees this slot.
        WriteOptional(runtimeCopy, seqTmp);
        System.Xml.Xsl.Runtime.ElementContentIterator iter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // Selects children named 31 in namespace 369, the same child step used by aiu and aiv.
        iter.Create(navigator1, runtime.GetAtomizedName(31), runtime.GetAtomizedName(369));
        while (iter.MoveNext())
        {
            ApplyTemplates(runtime, iter.Current);
        }
    }
    
    /// <summary>
    /// Writes attributes 313 and 371 through WriteRequired and visits no children. aiu and aiv also start
    /// from attribute 313 but write it through WriteOptional, so the same attribute can come out differently
    /// depending on which of these methods handles the element.
    /// </summary>
    private static void ait(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqTmp = null;
        seqTmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq = seqTmp;
        System.Xml.XPath.XPathNavigator node = null;
        node = SyncToNavigator(node, navigator1);
        // Attribute 313 goes through WriteRequired here. In aiu and aiv the same attribute goes
        // through WriteOptional.
        if (node.MoveToAttribute(runtime.GetAtomizedName(313), runtime.GetAtomizedName(3)))
        {
            seq.AddClone(node);
            seq = seqTmp;
        }
        WriteRequired(runtimeCopy, seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1Tmp = null;
        seq1Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1 = seq1Tmp;
        System.Xml.XPath.XPathNavigator node1 = null;
        node1 = SyncToNavigator(node1, navigator1);
        // Attribute 371, the second and last slot. It appears nowhere else in this part.
        if (node1.MoveToAttribute(runtime.GetAtomizedName(371), runtime.GetAtomizedName(3)))
        {
            seq1.AddClone(node1);
            seq1 = seq1Tmp;
        }
        // The method ends without a child walk, unlike aiu and aiv, which go on to children named
        // 31.
        WriteRequired(runtime1, seq1Tmp);
    }
    
    /// <summary>
    /// Writes attribute 313 through WriteOptional, then passes children named 31 in namespace 369 to ApplyTemplates, the
    /// same child step as ais.
    /// </summary>
    private static void aiu(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqTmp = null;
        seqTmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq = seqTmp;
        System.Xml.XPath.XPathNavigator node = null;
        node = SyncToNavigator(node, navigator1);
        // Attribute 313 goes to WriteOptional here, as in aiv, and not to WriteRequired as in ait.
        if (node.MoveToAttribute(runtime.GetAtomizedName(313), runtime.GetAtomizedName(3)))
        {
            seq.AddClone(node);
            seq = seqTmp;
        }
        // The slot reaches WriteOptional even when 313 is missing. The child walk that follows
        // does not depend on whether it was found.
        WriteOptional(runtimeCopy, seqTmp);
        System.Xml.Xsl.Runtime.ElementContentIterator iter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // Only children named 31 in namespace 369 are visited. With none present, the method's
        // only effect is the WriteOptional call.
        iter.Create(navigator1, runtime.GetAtomizedName(31), runtime.GetAtomizedName(369));
        while (iter.MoveNext())
        {
            ApplyTemplates(runtime, iter.Current);
        }
    }
    
    /// <summary>
    /// Same as aiu with attribute 216 added after 313, also through WriteOptional. The children named 31
    /// still come last.
    /// </summary>
    private static void aiv(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator1)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtimeCopy = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqTmp = null;
        seqTmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq = seqTmp;
        System.Xml.XPath.XPathNavigator node = null;
        node = SyncToNavigator(node, navigator1);
        // Attribute 313 again, handed to WriteOptional exactly as in aiu.
        if (node.MoveToAttribute(runtime.GetAtomizedName(313), runtime.GetAtomizedName(3)))
        {
            seq.AddClone(node);
            seq = seqTmp;
        }
        WriteOptional(runtimeCopy, seqTmp);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1Tmp = null;
        seq1Tmp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq1Tmp);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1 = seq1Tmp;
        System.Xml.XPath.XPathNavigator node1 = null;
        node1 = SyncToNavigator(node1, navigator1);
        // Attribute 216 is the one slot that aiu does not have. Its lookup uses a fresh navigator
        // from navigator1, not the one moved to 313.
        if (node1.MoveToAttribute(runtime.GetAtomizedName(216), runtime.GetAtomizedName(3)))
        {
            seq1.AddClone(node1);
            seq1 = seq1Tmp;
        }
        WriteOptional(runtime1, seq1Tmp);
        // Children are visited only after both attribute slots have been handed to WriteOptional.
        System.Xml.Xsl.Runtime.ElementContentIterator iter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // Same child selection as aiu and ais. Each child named 31 in namespace 369 reaches
        // ApplyTemplates once, in document order.
        iter.Create(navigator1, runtime.GetAtomizedName(31), runtime.GetAtomizedName(369));
        while (iter.MoveNext())
        {
            ApplyTemplates(runtime, iter.Current);
        }
    }
}
#pragma warning restore 1591
