/*
 * Each method takes the runtime and a context navigator and reads values from the context node:
 * attributes, or the children and grandchildren that match an expected name. Names come from the
 * runtime's atomized-name table by index. Every value is wrapped in an XmlQueryNodeSequence and
 * handed to WriteRequired or WriteOptional, with the runtime as the first argument. The methods
 * share no fields. Each one builds its sequences locally, and the order of its Write calls is the
 * only ordering it imposes. The namespace for every attribute lookup is index 3, while element
 * lookups use index 79, 84 or 98 depending on the method.
 */
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;
using System.Xml.Schema;


public static partial class cadenaoriginal_3_2 {
    
    /// <summary>
    /// Reads three attributes of the context node, then walks two levels of child elements and
    /// reads three attributes from each inner element. Each value is passed to WriteRequired in document
    /// order, so the sequence of calls fixes the order of the fields in the output.
    /// </summary>
    private static void aex(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output;
        output = runtime.Output;
        XmlQueryRuntime target1;
        XmlQueryNodeSequence sequence1 = null;
        // CreateOrReuse with a null argument allocates a fresh empty sequence. An absent attribute
        // therefore still reaches WriteRequired as an empty sequence instead of being skipped, which keeps
        // later fields in their positions.
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        // tail1 is the sequence that AddClone appends to. It starts as sequence1 and is set back
        // to sequence1 after each append, so both names always refer to the same list.
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = null;
        // attribute1 starts as null and is paired with the context node through SyncToNavigator.
        // MoveToAttribute is then called on the navigator that SyncToNavigator returns, never on
        // navigator itself.
        attribute1 = SyncToNavigator(attribute1, navigator);
        {
            // MoveToAttribute takes the local name at index 2 and the namespace at index 3. When
            // no such attribute exists it returns false and leaves the navigator where it was, so
            // the sequence stays empty instead of holding some other node.
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3))) {
                // AddClone stores a copy of the navigator's current position. A later move of
                // attribute1 therefore cannot change the node already held in sequence1.
                tail1.AddClone(attribute1);
                tail1 = sequence1;
            }
        }
        target1 = runtime;
        // This is the first of three attribute writes on the context node, made for names 2, 76
        // and 77 in that order. All three calls happen even if none of the attributes is present.
        WriteRequired(target1, sequence1);
        XmlQueryRuntime target2;
        XmlQueryNodeSequence sequence2 = null;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator attribute2 = null;
        attribute2 = SyncToNavigator(attribute2, navigator);
        {
            // This is the same lookup with local name 76. A fresh sequence2 and attribute2 are
            // used, so nothing carries over from the name-2 lookup.
            if (attribute2.MoveToAttribute(runtime.GetAtomizedName(76), runtime.GetAtomizedName(3))) {
                tail2.AddClone(attribute2);
                tail2 = sequence2;
            }
        }
        target2 = runtime;
        WriteRequired(target2, sequence2);
        XmlQueryRuntime target3;
        XmlQueryNodeSequence sequence3 = null;
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator attribute3 = null;
        attribute3 = SyncToNavigator(attribute3, navigator);
        {
            // This is the third context-node attribute, name 77. Its write is the last one made
            // before the child elements are visited.
            if (attribute3.MoveToAttribute(runtime.GetAtomizedName(77), runtime.GetAtomizedName(3))) {
                tail3.AddClone(attribute3);
                tail3 = sequence3;
            }
        }
        target3 = runtime;
        WriteRequired(target3, sequence3);
        // Both iterators are value-type iterators that begin in their default state. Each must be
        // set up by Create before MoveNext is called on it.
        ElementContentIterator outerIterator = default(ElementContentIterator);
        ElementContentIterator innerIterator = default(ElementContentIterator);
        // These sequences and navigators are declared outside both loops. Each iteration passes
        // the previous instance back to CreateOrReuse and SyncToNavigator instead of starting from
        // null.
        XmlQueryNodeSequence sequence4 = null;
        XPathNavigator attribute4 = null;
        XmlQueryNodeSequence sequence5 = null;
        XPathNavigator attribute5 = null;
        XmlQueryNodeSequence sequence6 = null;
        XPathNavigator attribute6 = null;
        // The outer iterator visits only the child elements of the context node that match names
        // 78 and 79. For each of those, the inner iterator visits only the grandchildren that
        // match 80 under the same namespace. With no matches, neither loop body runs and no WriteRequired
        // calls are made for this part.
        outerIterator.Create(navigator, runtime.GetAtomizedName(78), runtime.GetAtomizedName(79));
        {
            while (outerIterator.MoveNext()) {
                // Create is called again for each outer match, so the inner scan always starts
                // over under the current child. As an example, two matching children holding 2 and
                // 1 matching grandchildren give 3 inner passes and 9 WriteRequired calls, plus the
                // 3 made earlier, for 12 in all.
                innerIterator.Create(outerIterator.Current, runtime.GetAtomizedName(80), runtime.GetAtomizedName(79));
                {
                    while (innerIterator.MoveNext()) {
                        XmlQueryRuntime target4;
                        // Passing the existing sequence4 back in clears and reuses it. At the
                        // moment of the call, it holds at most the attribute of the current
                        // grandchild.
                        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
                        XmlQueryNodeSequence tail4 = sequence4;
                        // The navigator is re-paired with innerIterator.Current on each pass. The
                        // lookup therefore starts from the current grandchild, not from the
                        // attribute found on the previous one.
                        attribute4 = SyncToNavigator(attribute4, innerIterator.Current);
                        {
                            // This reads attribute name 4 on the grandchild. afd reads the same
                            // local name, but on its own context node.
                            if (attribute4.MoveToAttribute(runtime.GetAtomizedName(4), runtime.GetAtomizedName(3))) {
                                tail4.AddClone(attribute4);
                                tail4 = sequence4;
                            }
                        }
                        target4 = runtime;
                        WriteRequired(target4, sequence4);
                        XmlQueryRuntime target5;
                        sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
                        XmlQueryNodeSequence tail5 = sequence5;
                        attribute5 = SyncToNavigator(attribute5, innerIterator.Current);
                        {
                            // Name 81 is the second of the three values per grandchild, after 4
                            // and before 69.
                            if (attribute5.MoveToAttribute(runtime.GetAtomizedName(81), runtime.GetAtomizedName(3))) {
                                tail5.AddClone(attribute5);
                                tail5 = sequence5;
                            }
                        }
                        target5 = runtime;
                        WriteRequired(target5, sequence5);
                        XmlQueryRuntime target6;
                        sequence6 = XmlQueryNodeSequence.CreateOrReuse(sequence6);
                        XmlQueryNodeSequence tail6 = sequence6;
                        attribute6 = SyncToNavigator(attribute6, innerIterator.Current);
                        {
                            // Name 69 is also the last attribute read per child in both loops of
                            // aez. In every place it appears, it closes a group of three.
                            if (attribute6.MoveToAttribute(runtime.GetAtomizedName(69), runtime.GetAtomizedName(3))) {
                                tail6.AddClone(attribute6);
                                tail6 = sequence6;
                            }
                        }
                        target6 = runtime;
                        // This is the third write for the current grandchild. The next
                        // grandchild's group of three starts only after this call returns.
                        WriteRequired(target6, sequence6);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Reads one attribute of the context node, then several grandchild-element paths. Unlike aex,
    /// most of these paths pass element nodes rather than attributes, and some go to WriteOptional instead of
    /// WriteRequired.
    /// </summary>
    private static void aey(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output;
        output = runtime.Output;
        XmlQueryRuntime target1;
        XmlQueryNodeSequence sequence1 = null;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = null;
        attribute1 = SyncToNavigator(attribute1, navigator);
        {
            // Name 82 is the only attribute aey reads. Everything after this call comes from child
            // and grandchild elements.
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(82), runtime.GetAtomizedName(3))) {
                tail1.AddClone(attribute1);
                tail1 = sequence1;
            }
        }
        target1 = runtime;
        WriteRequired(target1, sequence1);
        ElementContentIterator outer1 = default(ElementContentIterator);
        ElementContentIterator inner1 = default(ElementContentIterator);
        XmlQueryNodeSequence sequence2 = null;
        // Every element step in aey uses namespace index 84. The name-83 children are scanned here
        // for grandchildren named 85, and scanned again below for name 86.
        outer1.Create(navigator, runtime.GetAtomizedName(83), runtime.GetAtomizedName(84));
        {
            while (outer1.MoveNext()) {
                // The inner iterator is rebuilt for each name-83 child, so grandchildren are
                // always matched under the child currently selected by outer1.
                inner1.Create(outer1.Current, runtime.GetAtomizedName(85), runtime.GetAtomizedName(84));
                {
                    while (inner1.MoveNext()) {
                        XmlQueryRuntime target2;
                        // This overload fills the sequence with just the current node, so WriteRequired is
                        // called once per matching grandchild, each time with a single element.
                        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2, inner1.Current);
                        target2 = runtime;
                        // This call sits inside the loop, so when there are no name-85
                        // grandchildren this path produces no WriteRequired call at all. The
                        // collected paths below differ: each of them makes exactly one call, even
                        // when it is empty.
                        WriteRequired(target2, sequence2);
                    }
                }
            }
        }
        // target3 is bound before the loop runs, but WriteOptional is called only after every matching
        // grandchild under every name-83 child has been collected. The whole set goes into one
        // call instead of one call per node.
        XmlQueryRuntime target3;
        XmlQueryNodeSequence sequence3 = null;
        target3 = runtime;
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        ElementContentIterator outer2 = default(ElementContentIterator);
        ElementContentIterator inner2 = default(ElementContentIterator);
        // This second scan over the same name-83 children means every write for name 85 happens
        // before the single write for name 86. For example, a document with one name-83 child
        // holding two 85 and one 86 gives two WriteRequired calls and then one WriteOptional call.
        outer2.Create(navigator, runtime.GetAtomizedName(83), runtime.GetAtomizedName(84));
        {
            while (outer2.MoveNext()) {
                inner2.Create(outer2.Current, runtime.GetAtomizedName(86), runtime.GetAtomizedName(84));
                {
                    while (inner2.MoveNext()) {
                        // Nodes are appended in iteration order: all grandchildren of the first
                        // matching child, then those of the next. With no matches, WriteOptional receives an
                        // empty sequence.
                        tail3.AddClone(inner2.Current);
                        tail3 = sequence3;
                    }
                }
            }
        }
        // This call sits outside the loops, so it happens exactly once whatever the number of
        // matches, and passes all collected nodes together.
        WriteOptional(target3, sequence3);
        XmlQueryRuntime target4;
        XmlQueryNodeSequence sequence4 = null;
        target4 = runtime;
        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
        // tail4 collects every name-88 grandchild of every name-87 child. Their order follows the
        // document: all matches under the first child come before those under the next.
        XmlQueryNodeSequence tail4 = sequence4;
        ElementContentIterator outer3 = default(ElementContentIterator);
        ElementContentIterator inner3 = default(ElementContentIterator);
        // Children named 87 and 89 are both searched for grandchildren named 88. Each path is
        // collected into its own sequence and its own WriteRequired call, so the two are never merged.
        outer3.Create(navigator, runtime.GetAtomizedName(87), runtime.GetAtomizedName(84));
        {
            while (outer3.MoveNext()) {
                // Grandchildren named 88 are taken only from name-87 children here. The next block
                // takes the same grandchild name from name-89 children.
                inner3.Create(outer3.Current, runtime.GetAtomizedName(88), runtime.GetAtomizedName(84));
                {
                    while (inner3.MoveNext()) {
                        tail4.AddClone(inner3.Current);
                        tail4 = sequence4;
                    }
                }
            }
        }
        // WriteRequired is reached once even when sequence4 is empty, so this position in the
        // output sequence of calls is always taken.
        WriteRequired(target4, sequence4);
        XmlQueryRuntime target5;
        XmlQueryNodeSequence sequence5 = null;
        target5 = runtime;
        sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
        XmlQueryNodeSequence tail5 = sequence5;
        ElementContentIterator outer4 = default(ElementContentIterator);
        ElementContentIterator inner4 = default(ElementContentIterator);
        // Children named 89 are scanned here for name 88, and again in the next block for name 90.
        // As a result, all name-88 nodes under 89 are written before any name-90 node under it.
        outer4.Create(navigator, runtime.GetAtomizedName(89), runtime.GetAtomizedName(84));
        {
            while (outer4.MoveNext()) {
                inner4.Create(outer4.Current, runtime.GetAtomizedName(88), runtime.GetAtomizedName(84));
                {
                    while (inner4.MoveNext()) {
                        tail5.AddClone(inner4.Current);
                        tail5 = sequence5;
                    }
                }
            }
        }
        // This is one call carrying every name-88 grandchild found under name-89 children, in
        // document order.
        WriteRequired(target5, sequence5);
        XmlQueryRuntime target6;
        XmlQueryNodeSequence sequence6 = null;
        target6 = runtime;
        sequence6 = XmlQueryNodeSequence.CreateOrReuse(sequence6);
        XmlQueryNodeSequence tail6 = sequence6;
        ElementContentIterator outer5 = default(ElementContentIterator);
        ElementContentIterator inner5 = default(ElementContentIterator);
        // This is the second scan of the name-89 children. It is needed because the previous
        // sequence collected only name 88.
        outer5.Create(navigator, runtime.GetAtomizedName(89), runtime.GetAtomizedName(84));
        {
            while (outer5.MoveNext()) {
                inner5.Create(outer5.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(84));
                {
                    while (inner5.MoveNext()) {
                        tail6.AddClone(inner5.Current);
                        tail6 = sequence6;
                    }
                }
            }
        }
        // This is one call for all name-90 grandchildren. It is made even when there are none.
        WriteRequired(target6, sequence6);
        XmlQueryRuntime target7;
        XmlQueryNodeSequence sequence7 = null;
        target7 = runtime;
        sequence7 = XmlQueryNodeSequence.CreateOrReuse(sequence7);
        XmlQueryNodeSequence tail7 = sequence7;
        ElementContentIterator outer6 = default(ElementContentIterator);
        ElementContentIterator inner6 = default(ElementContentIterator);
        // Children named 91 are searched for grandchildren named 92, which gives a single
        // collected sequence for one WriteRequired call.
        outer6.Create(navigator, runtime.GetAtomizedName(91), runtime.GetAtomizedName(84));
        {
            while (outer6.MoveNext()) {
                inner6.Create(outer6.Current, runtime.GetAtomizedName(92), runtime.GetAtomizedName(84));
                {
                    while (inner6.MoveNext()) {
                        tail7.AddClone(inner6.Current);
                        tail7 = sequence7;
                    }
                }
            }
        }
        // This is the last of the collected writes. After it, aey switches to per-node
        // WriteOptional calls.
        WriteRequired(target7, sequence7);
        ElementContentIterator outer7 = default(ElementContentIterator);
        ElementContentIterator inner7 = default(ElementContentIterator);
        XmlQueryNodeSequence sequence8 = null;
        // Same child name, 93, as the next block. The grandchildren named 94 are sent to WriteOptional one
        // per call here, and those named 92 one per call after that. All 94 nodes therefore come
        // before any 92 node, regardless of how they are interleaved in the document.
        outer7.Create(navigator, runtime.GetAtomizedName(93), runtime.GetAtomizedName(84));
        {
            while (outer7.MoveNext()) {
                inner7.Create(outer7.Current, runtime.GetAtomizedName(94), runtime.GetAtomizedName(84));
                {
                    while (inner7.MoveNext()) {
                        XmlQueryRuntime target8;
                        // The two-argument overload clears sequence8 and puts only inner7.Current
                        // in it. Each WriteOptional call therefore sees a single node.
                        sequence8 = XmlQueryNodeSequence.CreateOrReuse(sequence8, inner7.Current);
                        target8 = runtime;
                        // With no name-94 grandchildren, this path produces no call at all, unlike
                        // the collected paths above.
                        WriteOptional(target8, sequence8);
                    }
                }
            }
        }
        ElementContentIterator outer8 = default(ElementContentIterator);
        ElementContentIterator inner8 = default(ElementContentIterator);
        XmlQueryNodeSequence sequence9 = null;
        // Name 92 is also collected under the name-91 children above. That earlier pass sends them
        // all together to WriteRequired, while this one sends them one at a time to WriteOptional.
        outer8.Create(navigator, runtime.GetAtomizedName(93), runtime.GetAtomizedName(84));
        {
            while (outer8.MoveNext()) {
                // The name-93 children are scanned again, this time for grandchildren named 92.
                inner8.Create(outer8.Current, runtime.GetAtomizedName(92), runtime.GetAtomizedName(84));
                {
                    while (inner8.MoveNext()) {
                        XmlQueryRuntime target9;
                        // sequence9 is cleared and refilled with only the current node on each
                        // pass, in the same way as sequence8 above.
                        sequence9 = XmlQueryNodeSequence.CreateOrReuse(sequence9, inner8.Current);
                        target9 = runtime;
                        // One WriteOptional call is made per name-92 grandchild of a name-93
                        // child, and none when there are no matches.
                        WriteOptional(target9, sequence9);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Reads attributes 2, 95 and 96 of the context node, then three attributes from each child
    /// named 97 and three from each child named 101, all through WriteRequired. The element steps
    /// use namespace index 98 and go only one level deep, with no grandchild scans as in aex. As an
    /// example, two name-97 children and one name-101 child give 3 + 6 + 3 = 12 calls.
    /// </summary>
    private static void aez(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output;
        output = runtime.Output;
        XmlQueryRuntime target1;
        XmlQueryNodeSequence sequence1 = null;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = null;
        // This is the same read pattern as the start of aex. Name 2 is also the first attribute
        // aex reads from its context node.
        attribute1 = SyncToNavigator(attribute1, navigator);
        {
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3))) {
                tail1.AddClone(attribute1);
                tail1 = sequence1;
            }
        }
        target1 = runtime;
        WriteRequired(target1, sequence1);
        XmlQueryRuntime target2;
        XmlQueryNodeSequence sequence2 = null;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator attribute2 = null;
        attribute2 = SyncToNavigator(attribute2, navigator);
        {
            // Name 95 is the second context-node attribute. Its write always follows the name-2
            // write, even when either attribute is absent.
            if (attribute2.MoveToAttribute(runtime.GetAtomizedName(95), runtime.GetAtomizedName(3))) {
                tail2.AddClone(attribute2);
                tail2 = sequence2;
            }
        }
        target2 = runtime;
        WriteRequired(target2, sequence2);
        XmlQueryRuntime target3;
        XmlQueryNodeSequence sequence3 = null;
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator attribute3 = null;
        attribute3 = SyncToNavigator(attribute3, navigator);
        {
            // Name 96 closes the context-node part. Child elements are only visited after this
            // write.
            if (attribute3.MoveToAttribute(runtime.GetAtomizedName(96), runtime.GetAtomizedName(3))) {
                tail3.AddClone(attribute3);
                tail3 = sequence3;
            }
        }
        target3 = runtime;
        WriteRequired(target3, sequence3);
        ElementContentIterator iterator1 = default(ElementContentIterator);
        // The iterator is set up before its sequences and navigators are declared. Only Create has
        // to run before the first MoveNext.
        iterator1.Create(navigator, runtime.GetAtomizedName(97), runtime.GetAtomizedName(98));
        XmlQueryNodeSequence sequence4 = null;
        XPathNavigator attribute4 = null;
        XmlQueryNodeSequence sequence5 = null;
        XPathNavigator attribute5 = null;
        XmlQueryNodeSequence sequence6 = null;
        XPathNavigator attribute6 = null;
        {
            // For each child named 97, the three values are emitted as a group before the next
            // child is visited. A child that lacks some of these attributes still produces three
            // WriteRequired calls, some of them with empty sequences.
            while (iterator1.MoveNext()) {
                XmlQueryRuntime target4;
                // The existing sequence4 is cleared on each pass. Values from an earlier name-97
                // child never carry into the current child's call.
                sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
                XmlQueryNodeSequence tail4 = sequence4;
                // The navigator is re-paired with the current child on each pass, so each lookup
                // starts from that child.
                attribute4 = SyncToNavigator(attribute4, iterator1.Current);
                {
                    // Name 99 is the first of the three values read per name-97 child.
                    if (attribute4.MoveToAttribute(runtime.GetAtomizedName(99), runtime.GetAtomizedName(3))) {
                        tail4.AddClone(attribute4);
                        tail4 = sequence4;
                    }
                }
                target4 = runtime;
                WriteRequired(target4, sequence4);
                XmlQueryRuntime target5;
                sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
                XmlQueryNodeSequence tail5 = sequence5;
                attribute5 = SyncToNavigator(attribute5, iterator1.Current);
                {
                    // Name 100 is the second value per name-97 child.
                    if (attribute5.MoveToAttribute(runtime.GetAtomizedName(100), runtime.GetAtomizedName(3))) {
                        tail5.AddClone(attribute5);
                        tail5 = sequence5;
                    }
                }
                target5 = runtime;
                WriteRequired(target5, sequence5);
                XmlQueryRuntime target6;
                sequence6 = XmlQueryNodeSequence.CreateOrReuse(sequence6);
                XmlQueryNodeSequence tail6 = sequence6;
                attribute6 = SyncToNavigator(attribute6, iterator1.Current);
                {
                    // Name 69 closes each group, as it does in aex's grandchild groups.
                    if (attribute6.MoveToAttribute(runtime.GetAtomizedName(69), runtime.GetAtomizedName(3))) {
                        tail6.AddClone(attribute6);
                        tail6 = sequence6;
                    }
                }
                target6 = runtime;
                WriteRequired(target6, sequence6);
            }
        }
        ElementContentIterator iterator2 = default(ElementContentIterator);
        // This second loop starts only after every name-97 child has been written. All 97-groups
        // therefore come before any 101-group, whatever their order in the document.
        iterator2.Create(navigator, runtime.GetAtomizedName(101), runtime.GetAtomizedName(98));
        XmlQueryNodeSequence sequence7 = null;
        XPathNavigator attribute7 = null;
        XmlQueryNodeSequence sequence8 = null;
        XPathNavigator attribute8 = null;
        XmlQueryNodeSequence sequence9 = null;
        XPathNavigator attribute9 = null;
        {
            while (iterator2.MoveNext()) {
                XmlQueryRuntime target7;
                // sequence7 is cleared on each pass, which keeps the values of each name-101 child
                // separate.
                sequence7 = XmlQueryNodeSequence.CreateOrReuse(sequence7);
                XmlQueryNodeSequence tail7 = sequence7;
                attribute7 = SyncToNavigator(attribute7, iterator2.Current);
                {
                    // Name 102 opens the group for each name-101 child.
                    if (attribute7.MoveToAttribute(runtime.GetAtomizedName(102), runtime.GetAtomizedName(3))) {
                        tail7.AddClone(attribute7);
                        tail7 = sequence7;
                    }
                }
                target7 = runtime;
                WriteRequired(target7, sequence7);
                XmlQueryRuntime target8;
                sequence8 = XmlQueryNodeSequence.CreateOrReuse(sequence8);
                XmlQueryNodeSequence tail8 = sequence8;
                attribute8 = SyncToNavigator(attribute8, iterator2.Current);
                {
                    // Name 103 is the second value per name-101 child.
                    if (attribute8.MoveToAttribute(runtime.GetAtomizedName(103), runtime.GetAtomizedName(3))) {
                        tail8.AddClone(attribute8);
                        tail8 = sequence8;
                    }
                }
                target8 = runtime;
                WriteRequired(target8, sequence8);
                XmlQueryRuntime target9;
                sequence9 = XmlQueryNodeSequence.CreateOrReuse(sequence9);
                XmlQueryNodeSequence tail9 = sequence9;
                attribute9 = SyncToNavigator(attribute9, iterator2.Current);
                {
                    // Name 69 again closes the group, the same attribute that closes each name-97
                    // group.
                    if (attribute9.MoveToAttribute(runtime.GetAtomizedName(69), runtime.GetAtomizedName(3))) {
                        tail9.AddClone(attribute9);
                        tail9 = sequence9;
                    }
                }
                target9 = runtime;
                // This is the third write for the current name-101 child. The loop then moves to
                // the next match or ends the method.
                WriteRequired(target9, sequence9);
            }
        }
    }
    
    /// <summary>
    /// Reads two attributes, 39 and 40, and sends both to WriteRequired. afc reads the same pair with 41
    /// between them.
    /// </summary>
    private static void afb(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output;
        output = runtime.Output;
        XmlQueryRuntime target1;
        XmlQueryNodeSequence sequence1 = null;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = null;
        attribute1 = SyncToNavigator(attribute1, navigator);
        {
            // Name 39 is read first. The same name opens afc.
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(39), runtime.GetAtomizedName(3))) {
                tail1.AddClone(attribute1);
                tail1 = sequence1;
            }
        }
        target1 = runtime;
        // This call happens even when attribute 39 is absent. afb therefore always makes exactly
        // two WriteRequired calls.
        WriteRequired(target1, sequence1);
        XmlQueryRuntime target2;
        XmlQueryNodeSequence sequence2 = null;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator attribute2 = null;
        attribute2 = SyncToNavigator(attribute2, navigator);
        {
            // Name 40 is the second and last value. In afc, the same name is moved to third place.
            if (attribute2.MoveToAttribute(runtime.GetAtomizedName(40), runtime.GetAtomizedName(3))) {
                tail2.AddClone(attribute2);
                tail2 = sequence2;
            }
        }
        target2 = runtime;
        WriteRequired(target2, sequence2);
    }
    
    /// <summary>
    /// Reads attributes 39, 41 and 40 of the context node, in that order, and sends each to
    /// WriteRequired. It always makes three calls, with empty sequences for attributes that are
    /// absent. Compared with afb, the call for name 41 sits between the other two.
    /// </summary>
    private static void afc(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output;
        output = runtime.Output;
        XmlQueryRuntime target1;
        XmlQueryNodeSequence sequence1 = null;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = null;
        attribute1 = SyncToNavigator(attribute1, navigator);
        {
            // Name 39 is the first value, as in afb.
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(39), runtime.GetAtomizedName(3))) {
                tail1.AddClone(attribute1);
                tail1 = sequence1;
            }
        }
        target1 = runtime;
        WriteRequired(target1, sequence1);
        XmlQueryRuntime target2;
        XmlQueryNodeSequence sequence2 = null;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator attribute2 = null;
        attribute2 = SyncToNavigator(attribute2, navigator);
        {
            // Name 41 is the inserted value. Moving this block would shift the position of 40
            // relative to what afb produces.
            if (attribute2.MoveToAttribute(runtime.GetAtomizedName(41), runtime.GetAtomizedName(3))) {
                tail2.AddClone(attribute2);
                tail2 = sequence2;
            }
        }
        target2 = runtime;
        WriteRequired(target2, sequence2);
        XmlQueryRuntime target3;
        XmlQueryNodeSequence sequence3 = null;
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator attribute3 = null;
        attribute3 = SyncToNavigator(attribute3, navigator);
        {
            // Name 40 is read last here, and second in afb.
            if (attribute3.MoveToAttribute(runtime.GetAtomizedName(40), runtime.GetAtomizedName(3))) {
                tail3.AddClone(attribute3);
                tail3 = sequence3;
            }
        }
        target3 = runtime;
        // This is the final call. afc makes three WriteRequired calls on every run.
        WriteRequired(target3, sequence3);
    }
    
    /// <summary>
    /// Reads attributes 108, 4 and 109 of the context node. The first two go to WriteRequired and the last to
    /// WriteOptional.
    /// </summary>
    private static void afd(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output;
        output = runtime.Output;
        XmlQueryRuntime target1;
        XmlQueryNodeSequence sequence1 = null;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = null;
        attribute1 = SyncToNavigator(attribute1, navigator);
        {
            // Name 108 is read first. afe reads only this same attribute.
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(108), runtime.GetAtomizedName(3))) {
                tail1.AddClone(attribute1);
                tail1 = sequence1;
            }
        }
        target1 = runtime;
        // This call is made whether or not attribute 108 exists on the context node.
        WriteRequired(target1, sequence1);
        XmlQueryRuntime target2;
        XmlQueryNodeSequence sequence2 = null;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator attribute2 = null;
        attribute2 = SyncToNavigator(attribute2, navigator);
        {
            // Name 4 is the same local name that aex reads on its grandchildren. Here it is read
            // from the context node.
            if (attribute2.MoveToAttribute(runtime.GetAtomizedName(4), runtime.GetAtomizedName(3))) {
                tail2.AddClone(attribute2);
                tail2 = sequence2;
            }
        }
        target2 = runtime;
        // This is the second and last WriteRequired call in afd.
        WriteRequired(target2, sequence2);
        XmlQueryRuntime target3;
        XmlQueryNodeSequence sequence3 = null;
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator attribute3 = null;
        attribute3 = SyncToNavigator(attribute3, navigator);
        {
            // Name 109 is the third attribute. Its sequence goes to the optional helper.
            if (attribute3.MoveToAttribute(runtime.GetAtomizedName(109), runtime.GetAtomizedName(3))) {
                tail3.AddClone(attribute3);
                tail3 = sequence3;
            }
        }
        target3 = runtime;
        // Only this last value goes through WriteOptional. Changing which helper receives it changes how
        // that field is handled in the output.
        WriteOptional(target3, sequence3);
    }
    
    /// <summary>
    /// Reads only attribute 108, which afd also reads first, and sends it to WriteRequired.
    /// </summary>
    private static void afe(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output;
        output = runtime.Output;
        XmlQueryRuntime target1;
        XmlQueryNodeSequence sequence1 = null;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = null;
        attribute1 = SyncToNavigator(attribute1, navigator);
        {
            // This is the only lookup in afe, and it uses the same name and namespace as afd's
            // first read.
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(108), runtime.GetAtomizedName(3))) {
                tail1.AddClone(attribute1);
                tail1 = sequence1;
            }
        }
        target1 = runtime;
        // Exactly one call is made, with an empty sequence when attribute 108 is absent.
        WriteRequired(target1, sequence1);
    }
    
    /// <summary>
    /// Reads ten attributes of the context node in a fixed order. The first goes to WriteRequired, the next
    /// five (111 to 115) go to WriteOptional, and the last four (116 to 119) go to WriteRequired. Each missing
    /// attribute is still passed on as an empty sequence.
    /// </summary>
    private static void aff(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output;
        output = runtime.Output;
        XmlQueryRuntime target1;
        XmlQueryNodeSequence sequence1 = null;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = null;
        attribute1 = SyncToNavigator(attribute1, navigator);
        {
            // Name 110 is the only attribute in aff that goes to WriteRequired before the optional
            // run.
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(110), runtime.GetAtomizedName(3))) {
                tail1.AddClone(attribute1);
                tail1 = sequence1;
            }
        }
        target1 = runtime;
        // This call always happens. The field positions that follow are fixed by call count, not
        // by which attributes exist.
        WriteRequired(target1, sequence1);
        XmlQueryRuntime target2;
        XmlQueryNodeSequence sequence2 = null;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator attribute2 = null;
        attribute2 = SyncToNavigator(attribute2, navigator);
        {
            // Name 111 starts the run of five optional values.
            if (attribute2.MoveToAttribute(runtime.GetAtomizedName(111), runtime.GetAtomizedName(3))) {
                tail2.AddClone(attribute2);
                tail2 = sequence2;
            }
        }
        target2 = runtime;
        // The calls switch from WriteRequired to WriteOptional here and switch back at attribute 116. Reordering these
        // reads across that boundary would also change which helper handles each value.
        WriteOptional(target2, sequence2);
        XmlQueryRuntime target3;
        XmlQueryNodeSequence sequence3 = null;
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator attribute3 = null;
        attribute3 = SyncToNavigator(attribute3, navigator);
        {
            if (attribute3.MoveToAttribute(runtime.GetAtomizedName(112), runtime.GetAtomizedName(3))) {
                tail3.AddClone(attribute3);
                tail3 = sequence3;
            }
        }
        target3 = runtime;
        // Name 112 is the second optional value. If, for example, attribute 112 were absent, this
        // third call would still be a WriteOptional with an empty sequence.
        WriteOptional(target3, sequence3);
        XmlQueryRuntime target4;
        XmlQueryNodeSequence sequence4 = null;
        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
        XmlQueryNodeSequence tail4 = sequence4;
        XPathNavigator attribute4 = null;
        attribute4 = SyncToNavigator(attribute4, navigator);
        {
            if (attribute4.MoveToAttribute(runtime.GetAtomizedName(113), runtime.GetAtomizedName(3))) {
                tail4.AddClone(attribute4);
                tail4 = sequence4;
            }
        }
        target4 = runtime;
        // Name 113 is the third optional value.
        WriteOptional(target4, sequence4);
        XmlQueryRuntime target5;
        XmlQueryNodeSequence sequence5 = null;
        sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
        XmlQueryNodeSequence tail5 = sequence5;
        XPathNavigator attribute5 = null;
        attribute5 = SyncToNavigator(attribute5, navigator);
        {
            if (attribute5.MoveToAttribute(runtime.GetAtomizedName(114), runtime.GetAtomizedName(3))) {
                tail5.AddClone(attribute5);
                tail5 = sequence5;
            }
        }
        target5 = runtime;
        // Name 114 is the fourth optional value.
        WriteOptional(target5, sequence5);
        XmlQueryRuntime target6;
        XmlQueryNodeSequence sequence6 = null;
        sequence6 = XmlQueryNodeSequence.CreateOrReuse(sequence6);
        XmlQueryNodeSequence tail6 = sequence6;
        XPathNavigator attribute6 = null;
        attribute6 = SyncToNavigator(attribute6, navigator);
        {
            if (attribute6.MoveToAttribute(runtime.GetAtomizedName(115), runtime.GetAtomizedName(3))) {
                tail6.AddClone(attribute6);
                tail6 = sequence6;
            }
        }
        target6 = runtime;
        // Name 115 is the fifth and last optional value. The next call goes back to WriteRequired.
        WriteOptional(target6, sequence6);
        XmlQueryRuntime target7;
        XmlQueryNodeSequence sequence7 = null;
        sequence7 = XmlQueryNodeSequence.CreateOrReuse(sequence7);
        XmlQueryNodeSequence tail7 = sequence7;
        XPathNavigator attribute7 = null;
        attribute7 = SyncToNavigator(attribute7, navigator);
        {
            // Name 116 begins the closing run of four required values.
            if (attribute7.MoveToAttribute(runtime.GetAtomizedName(116), runtime.GetAtomizedName(3))) {
                tail7.AddClone(attribute7);
                tail7 = sequence7;
            }
        }
        target7 = runtime;
        // This is the first WriteRequired call after the optional run, and the seventh call
        // overall.
        WriteRequired(target7, sequence7);
        XmlQueryRuntime target8;
        XmlQueryNodeSequence sequence8 = null;
        sequence8 = XmlQueryNodeSequence.CreateOrReuse(sequence8);
        XmlQueryNodeSequence tail8 = sequence8;
        XPathNavigator attribute8 = null;
        attribute8 = SyncToNavigator(attribute8, navigator);
        {
            if (attribute8.MoveToAttribute(runtime.GetAtomizedName(117), runtime.GetAtomizedName(3))) {
                tail8.AddClone(attribute8);
                tail8 = sequence8;
            }
        }
        target8 = runtime;
        // Name 117 is the second value of the closing required run.
        WriteRequired(target8, sequence8);
        XmlQueryRuntime target9;
        XmlQueryNodeSequence sequence9 = null;
        sequence9 = XmlQueryNodeSequence.CreateOrReuse(sequence9);
        XmlQueryNodeSequence tail9 = sequence9;
        XPathNavigator attribute9 = null;
        attribute9 = SyncToNavigator(attribute9, navigator);
        {
            if (attribute9.MoveToAttribute(runtime.GetAtomizedName(118), runtime.GetAtomizedName(3))) {
                tail9.AddClone(attribute9);
                tail9 = sequence9;
            }
        }
        target9 = runtime;
        // Name 118 is the third value of the closing required run.
        WriteRequired(target9, sequence9);
        XmlQueryRuntime target10;
        XmlQueryNodeSequence sequence10 = null;
        sequence10 = XmlQueryNodeSequence.CreateOrReuse(sequence10);
        XmlQueryNodeSequence tail10 = sequence10;
        XPathNavigator attribute10 = null;
        attribute10 = SyncToNavigator(attribute10, navigator);
        {
            // Name 119 is the last attribute aff reads.
            if (attribute10.MoveToAttribute(runtime.GetAtomizedName(119), runtime.GetAtomizedName(3))) {
                tail10.AddClone(attribute10);
                tail10 = sequence10;
            }
        }
        target10 = runtime;
        // This is the tenth and final call. aff makes ten calls on every run, whatever attributes
        // are present.
        WriteRequired(target10, sequence10);
    }
}
