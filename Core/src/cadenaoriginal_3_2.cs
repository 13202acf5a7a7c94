/*
 * Turns the attributes and selected child elements of an XML element into a series of field
 * writes, with one method per kind of element. Each method gets the query runtime and a navigator
 * on the element. For every field in its list, it clones that navigator, moves the clone to an
 * attribute found by atomized local name and namespace, and passes a node sequence holding that
 * attribute (or nothing) to WriteRequired or WriteOptional. After the attributes, aib, aid and aie
 * walk child elements with ElementContentIterator, one name per pass, and hand each child to
 * ApplyTemplates. Each field builds its own sequence; the only values shared are runtime and
 * current, and no block moves current.
 */
namespace Core {
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    
    
    public static partial class cadenaoriginal_3_2 {
        
        /// <summary>
        /// Writes one element's attributes into the output in a fixed order, then hands each
        /// matching child element to ApplyTemplates. The order of the calls below is the order of the fields
        /// in the output, so moving, adding or dropping a call changes the resulting string.
        /// </summary>
        private static void aib(XmlQueryRuntime runtime, XPathNavigator current) {
            // This local is never read here. Output is written only through WriteRequired, WriteOptional and ApplyTemplates.
            XmlQueryOutput output = runtime.Output;
            // Every field block from here down takes its own copy of the runtime reference and its
            // own sequence. A block therefore reads nothing left by the block before it, and can
            // be moved as a whole to change where its field lands in the output.
            XmlQueryRuntime runtime1 = runtime;
            // CreateOrReuse with null gives a new, empty sequence. When the attribute is missing
            // it stays empty, so the write call below still runs once, with zero items; what an
            // empty field produces is left to the write method.
            XmlQueryNodeSequence sequence1 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target1 = sequence1;
            XPathNavigator attribute1 = default(XPathNavigator);
            // SyncToNavigator with a null first argument returns a clone of current. The
            // MoveToAttribute below moves only that clone, so current stays on the element for the
            // next field and for the child loop at the end.
            attribute1 = XmlQueryRuntime.SyncToNavigator(attribute1, current);
            // MoveToAttribute must match both the local name and the namespace. The namespace atom
            // is the same for every attribute read in this file, so an attribute with the same
            // local name in another namespace is not found. On a miss the call returns false and
            // the clone stays on the element.
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(312), runtime.GetAtomizedName(3))) {
                // AddClone adds a copy of the navigator, so the sequence keeps its own position on
                // the attribute. An element holds at most one attribute of a given name, so the
                // sequence ends with zero or one item.
                target1.AddClone(attribute1);
                target1 = sequence1;
            }
            // First field of this element. If the element carries the attribute for atom 312, the
            // sequence holds that one attribute node; if not, it holds none, and WriteRequired is
            // called either way.
            WriteRequired(runtime1, sequence1);
            XmlQueryRuntime runtime2 = runtime;
            XmlQueryNodeSequence sequence2 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target2 = sequence2;
            XPathNavigator attribute2 = default(XPathNavigator);
            attribute2 = XmlQueryRuntime.SyncToNavigator(attribute2, current);
            // This lookup uses a different local-name atom. attribute2 is a fresh clone of
            // current, so the result does not depend on whether the first lookup succeeded.
            if (attribute2.MoveToAttribute(runtime.GetAtomizedName(148), runtime.GetAtomizedName(3))) {
                target2.AddClone(attribute2);
                target2 = sequence2;
            }
            // From here on each field repeats the same pattern: clone the attribute if present,
            // then call WriteRequired or WriteOptional. Which of the two is called is part of the output rules for
            // that field, so keep it paired with its attribute atom.
            WriteOptional(runtime2, sequence2);
            XmlQueryRuntime runtime3 = runtime;
            XmlQueryNodeSequence sequence3 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target3 = sequence3;
            XPathNavigator attribute3 = default(XPathNavigator);
            attribute3 = XmlQueryRuntime.SyncToNavigator(attribute3, current);
            if (attribute3.MoveToAttribute(runtime.GetAtomizedName(156), runtime.GetAtomizedName(3))) {
                target3.AddClone(attribute3);
                target3 = sequence3;
            }
            WriteOptional(runtime3, sequence3);
            XmlQueryRuntime runtime4 = runtime;
            XmlQueryNodeSequence sequence4 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target4 = sequence4;
            XPathNavigator attribute4 = default(XPathNavigator);
            attribute4 = XmlQueryRuntime.SyncToNavigator(attribute4, current);
            if (attribute4.MoveToAttribute(runtime.GetAtomizedName(335), runtime.GetAtomizedName(3))) {
                target4.AddClone(attribute4);
                target4 = sequence4;
            }
            WriteOptional(runtime4, sequence4);
            XmlQueryRuntime runtime5 = runtime;
            XmlQueryNodeSequence sequence5 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target5 = sequence5;
            XPathNavigator attribute5 = default(XPathNavigator);
            attribute5 = XmlQueryRuntime.SyncToNavigator(attribute5, current);
            if (attribute5.MoveToAttribute(runtime.GetAtomizedName(159), runtime.GetAtomizedName(3))) {
                target5.AddClone(attribute5);
                target5 = sequence5;
            }
            // Of the 18 fields in this method, this is the second of the 6 that use WriteRequired.
            // The other 12 use WriteOptional, and the two kinds are interleaved rather than
            // grouped.
            WriteRequired(runtime5, sequence5);
            XmlQueryRuntime runtime6 = runtime;
            XmlQueryNodeSequence sequence6 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target6 = sequence6;
            XPathNavigator attribute6 = default(XPathNavigator);
            attribute6 = XmlQueryRuntime.SyncToNavigator(attribute6, current);
            if (attribute6.MoveToAttribute(runtime.GetAtomizedName(336), runtime.GetAtomizedName(3))) {
                target6.AddClone(attribute6);
                target6 = sequence6;
            }
            WriteOptional(runtime6, sequence6);
            XmlQueryRuntime runtime7 = runtime;
            XmlQueryNodeSequence sequence7 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target7 = sequence7;
            XPathNavigator attribute7 = default(XPathNavigator);
            attribute7 = XmlQueryRuntime.SyncToNavigator(attribute7, current);
            if (attribute7.MoveToAttribute(runtime.GetAtomizedName(160), runtime.GetAtomizedName(3))) {
                target7.AddClone(attribute7);
                target7 = sequence7;
            }
            WriteOptional(runtime7, sequence7);
            XmlQueryRuntime runtime8 = runtime;
            XmlQueryNodeSequence sequence8 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target8 = sequence8;
            XPathNavigator attribute8 = default(XPathNavigator);
            attribute8 = XmlQueryRuntime.SyncToNavigator(attribute8, current);
            if (attribute8.MoveToAttribute(runtime.GetAtomizedName(147), runtime.GetAtomizedName(3))) {
                target8.AddClone(attribute8);
                target8 = sequence8;
            }
            // Fields eight and nine both go through WriteRequired back to back. Swapping the two
            // blocks swaps their places in the output, since nothing else orders the fields.
            WriteRequired(runtime8, sequence8);
            XmlQueryRuntime runtime9 = runtime;
            XmlQueryNodeSequence sequence9 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target9 = sequence9;
            XPathNavigator attribute9 = default(XPathNavigator);
            attribute9 = XmlQueryRuntime.SyncToNavigator(attribute9, current);
            if (attribute9.MoveToAttribute(runtime.GetAtomizedName(146), runtime.GetAtomizedName(3))) {
                target9.AddClone(attribute9);
                target9 = sequence9;
            }
            WriteRequired(runtime9, sequence9);
            XmlQueryRuntime runtime10 = runtime;
            XmlQueryNodeSequence sequence10 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target10 = sequence10;
            XPathNavigator attribute10 = default(XPathNavigator);
            attribute10 = XmlQueryRuntime.SyncToNavigator(attribute10, current);
            if (attribute10.MoveToAttribute(runtime.GetAtomizedName(153), runtime.GetAtomizedName(3))) {
                target10.AddClone(attribute10);
                target10 = sequence10;
            }
            WriteOptional(runtime10, sequence10);
            XmlQueryRuntime runtime11 = runtime;
            XmlQueryNodeSequence sequence11 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target11 = sequence11;
            XPathNavigator attribute11 = default(XPathNavigator);
            attribute11 = XmlQueryRuntime.SyncToNavigator(attribute11, current);
            if (attribute11.MoveToAttribute(runtime.GetAtomizedName(158), runtime.GetAtomizedName(3))) {
                target11.AddClone(attribute11);
                target11 = sequence11;
            }
            WriteOptional(runtime11, sequence11);
            XmlQueryRuntime runtime12 = runtime;
            XmlQueryNodeSequence sequence12 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target12 = sequence12;
            XPathNavigator attribute12 = default(XPathNavigator);
            attribute12 = XmlQueryRuntime.SyncToNavigator(attribute12, current);
            if (attribute12.MoveToAttribute(runtime.GetAtomizedName(163), runtime.GetAtomizedName(3))) {
                target12.AddClone(attribute12);
                target12 = sequence12;
            }
            WriteOptional(runtime12, sequence12);
            XmlQueryRuntime runtime13 = runtime;
            XmlQueryNodeSequence sequence13 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target13 = sequence13;
            XPathNavigator attribute13 = default(XPathNavigator);
            attribute13 = XmlQueryRuntime.SyncToNavigator(attribute13, current);
            if (attribute13.MoveToAttribute(runtime.GetAtomizedName(161), runtime.GetAtomizedName(3))) {
                target13.AddClone(attribute13);
                target13 = sequence13;
            }
            // This is the thirteenth field and the fifth required one. Four optional fields follow
            // it before the last required field closes the attribute list.
            WriteRequired(runtime13, sequence13);
            XmlQueryRuntime runtime14 = runtime;
            XmlQueryNodeSequence sequence14 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target14 = sequence14;
            XPathNavigator attribute14 = default(XPathNavigator);
            attribute14 = XmlQueryRuntime.SyncToNavigator(attribute14, current);
            if (attribute14.MoveToAttribute(runtime.GetAtomizedName(155), runtime.GetAtomizedName(3))) {
                target14.AddClone(attribute14);
                target14 = sequence14;
            }
            WriteOptional(runtime14, sequence14);
            XmlQueryRuntime runtime15 = runtime;
            XmlQueryNodeSequence sequence15 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target15 = sequence15;
            XPathNavigator attribute15 = default(XPathNavigator);
            attribute15 = XmlQueryRuntime.SyncToNavigator(attribute15, current);
            if (attribute15.MoveToAttribute(runtime.GetAtomizedName(337), runtime.GetAtomizedName(3))) {
                target15.AddClone(attribute15);
                target15 = sequence15;
            }
            WriteOptional(runtime15, sequence15);
            XmlQueryRuntime runtime16 = runtime;
            XmlQueryNodeSequence sequence16 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target16 = sequence16;
            XPathNavigator attribute16 = default(XPathNavigator);
            attribute16 = XmlQueryRuntime.SyncToNavigator(attribute16, current);
            if (attribute16.MoveToAttribute(runtime.GetAtomizedName(162), runtime.GetAtomizedName(3))) {
                target16.AddClone(attribute16);
                target16 = sequence16;
            }
            WriteOptional(runtime16, sequence16);
            XmlQueryRuntime runtime17 = runtime;
            XmlQueryNodeSequence sequence17 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target17 = sequence17;
            XPathNavigator attribute17 = default(XPathNavigator);
            attribute17 = XmlQueryRuntime.SyncToNavigator(attribute17, current);
            if (attribute17.MoveToAttribute(runtime.GetAtomizedName(164), runtime.GetAtomizedName(3))) {
                target17.AddClone(attribute17);
                target17 = sequence17;
            }
            WriteOptional(runtime17, sequence17);
            XmlQueryRuntime runtime18 = runtime;
            XmlQueryNodeSequence sequence18 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target18 = sequence18;
            XPathNavigator attribute18 = default(XPathNavigator);
            attribute18 = XmlQueryRuntime.SyncToNavigator(attribute18, current);
            if (attribute18.MoveToAttribute(runtime.GetAtomizedName(338), runtime.GetAtomizedName(3))) {
                target18.AddClone(attribute18);
                target18 = sequence18;
            }
            // Last attribute field. All 18 attribute writes finish before any child element is
            // visited, so this element's child output comes after its attribute output.
            WriteRequired(runtime18, sequence18);
            // ElementContentIterator is a struct, so default() gives an unset iterator; Create
            // must run before the first MoveNext.
            ElementContentIterator children = default(ElementContentIterator);
            // Matches only direct child elements with local-name atom 339 in namespace atom 329,
            // in document order, and passes over other children. With no match the loop body never
            // runs and ApplyTemplates is not called.
            children.Create(current, runtime.GetAtomizedName(339), runtime.GetAtomizedName(329));
            while (children.MoveNext()) {
                // Each child is passed as children.Current, which is used straight away. The
                // iterator moves on only after ApplyTemplates returns.
                ApplyTemplates(runtime, children.Current);
            }
        }
        
        /// <summary>
        /// Writes two attributes in a fixed order, both through WriteRequired, and has no child elements. An
        /// absent attribute still reaches WriteRequired as an empty sequence.
        /// </summary>
        private static void aic(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryRuntime runtime1 = runtime;
            XmlQueryNodeSequence sequence1 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target1 = sequence1;
            XPathNavigator attribute1 = default(XPathNavigator);
            attribute1 = XmlQueryRuntime.SyncToNavigator(attribute1, current);
            // As in aib, each lookup here starts from its own clone of current, so the second
            // attribute is read whether or not the first one exists.
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(340), runtime.GetAtomizedName(3))) {
                target1.AddClone(attribute1);
                target1 = sequence1;
            }
            WriteRequired(runtime1, sequence1);
            XmlQueryRuntime runtime2 = runtime;
            XmlQueryNodeSequence sequence2 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target2 = sequence2;
            XPathNavigator attribute2 = default(XPathNavigator);
            attribute2 = XmlQueryRuntime.SyncToNavigator(attribute2, current);
            if (attribute2.MoveToAttribute(runtime.GetAtomizedName(341), runtime.GetAtomizedName(3))) {
                target2.AddClone(attribute2);
                target2 = sequence2;
            }
            // The method returns after this call, so an element handled here produces exactly two
            // write calls and never reaches ApplyTemplates.
            WriteRequired(runtime2, sequence2);
        }
        
        /// <summary>
        /// Reads five attribute fields, then visits child elements in three separate passes, one
        /// per local-name atom (172, 345, 346). Because the passes run in this fixed order,
        /// children come out grouped by name rather than in plain document order.
        /// </summary>
        private static void aid(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryRuntime runtime1 = runtime;
            XmlQueryNodeSequence sequence1 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target1 = sequence1;
            XPathNavigator attribute1 = default(XPathNavigator);
            attribute1 = XmlQueryRuntime.SyncToNavigator(attribute1, current);
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(342), runtime.GetAtomizedName(3))) {
                target1.AddClone(attribute1);
                target1 = sequence1;
            }
            // The first three fields here go through WriteOptional and the last two through WriteRequired. The pairing
            // follows each attribute, not its position.
            WriteOptional(runtime1, sequence1);
            XmlQueryRuntime runtime2 = runtime;
            XmlQueryNodeSequence sequence2 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target2 = sequence2;
            XPathNavigator attribute2 = default(XPathNavigator);
            attribute2 = XmlQueryRuntime.SyncToNavigator(attribute2, current);
            if (attribute2.MoveToAttribute(runtime.GetAtomizedName(343), runtime.GetAtomizedName(3))) {
                target2.AddClone(attribute2);
                target2 = sequence2;
            }
            WriteOptional(runtime2, sequence2);
            XmlQueryRuntime runtime3 = runtime;
            XmlQueryNodeSequence sequence3 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target3 = sequence3;
            XPathNavigator attribute3 = default(XPathNavigator);
            attribute3 = XmlQueryRuntime.SyncToNavigator(attribute3, current);
            if (attribute3.MoveToAttribute(runtime.GetAtomizedName(344), runtime.GetAtomizedName(3))) {
                target3.AddClone(attribute3);
                target3 = sequence3;
            }
            WriteOptional(runtime3, sequence3);
            XmlQueryRuntime runtime4 = runtime;
            XmlQueryNodeSequence sequence4 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target4 = sequence4;
            XPathNavigator attribute4 = default(XPathNavigator);
            attribute4 = XmlQueryRuntime.SyncToNavigator(attribute4, current);
            // The local-name atoms jump from the 340s to 170 and 171 here. Output order depends
            // only on the order of the calls, not on atom values, so the jump changes nothing in
            // the sequence of fields.
            if (attribute4.MoveToAttribute(runtime.GetAtomizedName(170), runtime.GetAtomizedName(3))) {
                target4.AddClone(attribute4);
                target4 = sequence4;
            }
            WriteRequired(runtime4, sequence4);
            XmlQueryRuntime runtime5 = runtime;
            XmlQueryNodeSequence sequence5 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target5 = sequence5;
            XPathNavigator attribute5 = default(XPathNavigator);
            attribute5 = XmlQueryRuntime.SyncToNavigator(attribute5, current);
            if (attribute5.MoveToAttribute(runtime.GetAtomizedName(171), runtime.GetAtomizedName(3))) {
                target5.AddClone(attribute5);
                target5 = sequence5;
            }
            WriteRequired(runtime5, sequence5);
            // First of three child passes. Example: if the children in document order are X, Y, X,
            // where X matches atom 172 and Y matches atom 345, ApplyTemplates sees X, X, then Y.
            ElementContentIterator children1 = default(ElementContentIterator);
            children1.Create(current, runtime.GetAtomizedName(172), runtime.GetAtomizedName(329));
            while (children1.MoveNext()) {
                ApplyTemplates(runtime, children1.Current);
            }
            // Create takes current again, so this pass starts over from the element's first child
            // instead of continuing from where the first pass stopped.
            ElementContentIterator children2 = default(ElementContentIterator);
            children2.Create(current, runtime.GetAtomizedName(345), runtime.GetAtomizedName(329));
            while (children2.MoveNext()) {
                ApplyTemplates(runtime, children2.Current);
            }
            // Third and last pass. Children whose names match none of the three atoms are never
            // passed to ApplyTemplates from this method.
            ElementContentIterator children3 = default(ElementContentIterator);
            children3.Create(current, runtime.GetAtomizedName(346), runtime.GetAtomizedName(329));
            while (children3.MoveNext()) {
                ApplyTemplates(runtime, children3.Current);
            }
        }
        
        /// <summary>
        /// Writes five attributes, all through WriteRequired, then two groups of child elements in a fixed
        /// group order.
        /// </summary>
        private static void aie(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryRuntime runtime1 = runtime;
            XmlQueryNodeSequence sequence1 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target1 = sequence1;
            XPathNavigator attribute1 = default(XPathNavigator);
            attribute1 = XmlQueryRuntime.SyncToNavigator(attribute1, current);
            // All five attribute fields of this method use WriteRequired. Each one reaches that
            // call, with an empty sequence when its attribute is missing, before any child is
            // visited.
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(173), runtime.GetAtomizedName(3))) {
                target1.AddClone(attribute1);
                target1 = sequence1;
            }
            WriteRequired(runtime1, sequence1);
            XmlQueryRuntime runtime2 = runtime;
            XmlQueryNodeSequence sequence2 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target2 = sequence2;
            XPathNavigator attribute2 = default(XPathNavigator);
            attribute2 = XmlQueryRuntime.SyncToNavigator(attribute2, current);
            if (attribute2.MoveToAttribute(runtime.GetAtomizedName(174), runtime.GetAtomizedName(3))) {
                target2.AddClone(attribute2);
                target2 = sequence2;
            }
            WriteRequired(runtime2, sequence2);
            XmlQueryRuntime runtime3 = runtime;
            XmlQueryNodeSequence sequence3 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target3 = sequence3;
            XPathNavigator attribute3 = default(XPathNavigator);
            attribute3 = XmlQueryRuntime.SyncToNavigator(attribute3, current);
            if (attribute3.MoveToAttribute(runtime.GetAtomizedName(32), runtime.GetAtomizedName(3))) {
                target3.AddClone(attribute3);
                target3 = sequence3;
            }
            WriteRequired(runtime3, sequence3);
            XmlQueryRuntime runtime4 = runtime;
            XmlQueryNodeSequence sequence4 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target4 = sequence4;
            XPathNavigator attribute4 = default(XPathNavigator);
            attribute4 = XmlQueryRuntime.SyncToNavigator(attribute4, current);
            if (attribute4.MoveToAttribute(runtime.GetAtomizedName(175), runtime.GetAtomizedName(3))) {
                target4.AddClone(attribute4);
                target4 = sequence4;
            }
            WriteRequired(runtime4, sequence4);
            XmlQueryRuntime runtime5 = runtime;
            XmlQueryNodeSequence sequence5 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target5 = sequence5;
            XPathNavigator attribute5 = default(XPathNavigator);
            attribute5 = XmlQueryRuntime.SyncToNavigator(attribute5, current);
            if (attribute5.MoveToAttribute(runtime.GetAtomizedName(176), runtime.GetAtomizedName(3))) {
                target5.AddClone(attribute5);
                target5 = sequence5;
            }
            WriteRequired(runtime5, sequence5);
            // Two passes follow: first children named by atom 347, then those named by atom 183.
            // Within each pass, children keep document order.
            ElementContentIterator children1 = default(ElementContentIterator);
            children1.Create(current, runtime.GetAtomizedName(347), runtime.GetAtomizedName(329));
            while (children1.MoveNext()) {
                ApplyTemplates(runtime, children1.Current);
            }
            ElementContentIterator children2 = default(ElementContentIterator);
            // Atom 183 names a child element here, while aig reads an attribute with the same
            // atom. GetAtomizedName only returns a name string, so one atom can serve both node
            // kinds.
            children2.Create(current, runtime.GetAtomizedName(183), runtime.GetAtomizedName(329));
            while (children2.MoveNext()) {
                ApplyTemplates(runtime, children2.Current);
            }
        }
        
        /// <summary>
        /// Writes two attributes through WriteRequired and has no child elements.
        /// </summary>
        private static void aif(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryRuntime runtime1 = runtime;
            XmlQueryNodeSequence sequence1 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target1 = sequence1;
            XPathNavigator attribute1 = default(XPathNavigator);
            attribute1 = XmlQueryRuntime.SyncToNavigator(attribute1, current);
            // Each lookup works on its own clone of current, so the order of these two blocks
            // alone sets the field order in the output.
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(348), runtime.GetAtomizedName(3))) {
                target1.AddClone(attribute1);
                target1 = sequence1;
            }
            WriteRequired(runtime1, sequence1);
            XmlQueryRuntime runtime2 = runtime;
            XmlQueryNodeSequence sequence2 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target2 = sequence2;
            XPathNavigator attribute2 = default(XPathNavigator);
            attribute2 = XmlQueryRuntime.SyncToNavigator(attribute2, current);
            if (attribute2.MoveToAttribute(runtime.GetAtomizedName(349), runtime.GetAtomizedName(3))) {
                target2.AddClone(attribute2);
                target2 = sequence2;
            }
            // No child iteration follows, so child elements under this element get no output from
            // this method.
            WriteRequired(runtime2, sequence2);
        }
        
        /// <summary>
        /// Writes four attributes through WriteRequired in a fixed order. No child elements are read.
        /// </summary>
        private static void aig(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryRuntime runtime1 = runtime;
            XmlQueryNodeSequence sequence1 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target1 = sequence1;
            XPathNavigator attribute1 = default(XPathNavigator);
            attribute1 = XmlQueryRuntime.SyncToNavigator(attribute1, current);
            // The four required fields are written in call order, atoms 184, 185, 183 and 186. The
            // output is not sorted by atom value.
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(184), runtime.GetAtomizedName(3))) {
                target1.AddClone(attribute1);
                target1 = sequence1;
            }
            WriteRequired(runtime1, sequence1);
            XmlQueryRuntime runtime2 = runtime;
            XmlQueryNodeSequence sequence2 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target2 = sequence2;
            XPathNavigator attribute2 = default(XPathNavigator);
            attribute2 = XmlQueryRuntime.SyncToNavigator(attribute2, current);
            if (attribute2.MoveToAttribute(runtime.GetAtomizedName(185), runtime.GetAtomizedName(3))) {
                target2.AddClone(attribute2);
                target2 = sequence2;
            }
            WriteRequired(runtime2, sequence2);
            XmlQueryRuntime runtime3 = runtime;
            XmlQueryNodeSequence sequence3 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target3 = sequence3;
            XPathNavigator attribute3 = default(XPathNavigator);
            attribute3 = XmlQueryRuntime.SyncToNavigator(attribute3, current);
            // Atom 183 is read here as an attribute name in namespace atom 3, whereas in aie the
            // same atom selects child elements in namespace atom 329. The two lookups therefore
            // never find each other's nodes.
            if (attribute3.MoveToAttribute(runtime.GetAtomizedName(183), runtime.GetAtomizedName(3))) {
                target3.AddClone(attribute3);
                target3 = sequence3;
            }
            WriteRequired(runtime3, sequence3);
            XmlQueryRuntime runtime4 = runtime;
            XmlQueryNodeSequence sequence4 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target4 = sequence4;
            XPathNavigator attribute4 = default(XPathNavigator);
            attribute4 = XmlQueryRuntime.SyncToNavigator(attribute4, current);
            if (attribute4.MoveToAttribute(runtime.GetAtomizedName(186), runtime.GetAtomizedName(3))) {
                target4.AddClone(attribute4);
                target4 = sequence4;
            }
            // Last of four WriteRequired calls; the method ends without reading any children.
            WriteRequired(runtime4, sequence4);
        }
        
        /// <summary>
        /// Writes five attributes: the first three go through WriteOptional and the last two through WriteRequired.
        /// There are no children.
        /// </summary>
        private static void aih(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryRuntime runtime1 = runtime;
            XmlQueryNodeSequence sequence1 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target1 = sequence1;
            XPathNavigator attribute1 = default(XPathNavigator);
            attribute1 = XmlQueryRuntime.SyncToNavigator(attribute1, current);
            // First of the three optional fields. Each lookup is independent, so one absent
            // attribute does not stop the others from being read.
            if (attribute1.MoveToAttribute(runtime.GetAtomizedName(350), runtime.GetAtomizedName(3))) {
                target1.AddClone(attribute1);
                target1 = sequence1;
            }
            // The three WriteOptional fields must stay ahead of the two WriteRequired fields, because the output order
            // follows the order of these calls.
            WriteOptional(runtime1, sequence1);
            XmlQueryRuntime runtime2 = runtime;
            XmlQueryNodeSequence sequence2 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target2 = sequence2;
            XPathNavigator attribute2 = default(XPathNavigator);
            attribute2 = XmlQueryRuntime.SyncToNavigator(attribute2, current);
            if (attribute2.MoveToAttribute(runtime.GetAtomizedName(351), runtime.GetAtomizedName(3))) {
                target2.AddClone(attribute2);
                target2 = sequence2;
            }
            WriteOptional(runtime2, sequence2);
            XmlQueryRuntime runtime3 = runtime;
            XmlQueryNodeSequence sequence3 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target3 = sequence3;
            XPathNavigator attribute3 = default(XPathNavigator);
            attribute3 = XmlQueryRuntime.SyncToNavigator(attribute3, current);
            if (attribute3.MoveToAttribute(runtime.GetAtomizedName(352), runtime.GetAtomizedName(3))) {
                target3.AddClone(attribute3);
                target3 = sequence3;
            }
            WriteOptional(runtime3, sequence3);
            XmlQueryRuntime runtime4 = runtime;
            XmlQueryNodeSequence sequence4 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target4 = sequence4;
            XPathNavigator attribute4 = default(XPathNavigator);
            attribute4 = XmlQueryRuntime.SyncToNavigator(attribute4, current);
            if (attribute4.MoveToAttribute(runtime.GetAtomizedName(353), runtime.GetAtomizedName(3))) {
                target4.AddClone(attribute4);
                target4 = sequence4;
            }
            // Fourth field and the first required one here. Like every WriteRequired call in this
            // file, it is reached with an empty sequence when the attribute is absent.
            WriteRequired(runtime4, sequence4);
            XmlQueryRuntime runtime5 = runtime;
            XmlQueryNodeSequence sequence5 = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlQueryNodeSequence target5 = sequence5;
            XPathNavigator attribute5 = default(XPathNavigator);
            attribute5 = XmlQueryRuntime.SyncToNavigator(attribute5, current);
            if (attribute5.MoveToAttribute(runtime.GetAtomizedName(354), runtime.GetAtomizedName(3))) {
                target5.AddClone(attribute5);
                target5 = sequence5;
            }
            // Fifth and last field. The method then returns with no child pass, so aih makes five
            // write calls per element and nothing else.
            WriteRequired(runtime5, sequence5);
        }
    }
}
