/*
 * Writes selected attributes of the current XML node in a fixed order. Each method here handles
 * one template. Each attribute is found by a local-name index and the shared namespace index 3 in
 * the runtime's atomized name table. The attribute is copied into a new node sequence, and that
 * sequence goes to @WriteRequired or @WriteOptional even when it is empty. Some methods then go
 * deeper: @afh hands every descendant that passes a name filter to @ApplyTemplates, and @afk and
 * @afm do the same for matching child elements. These methods share no state of their own, only
 * the runtime passed in.
 */
#pragma warning disable 1591

using System;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class @cadenaoriginal_3_2 {

    private static void @afg(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output = runtime.Output;
        {
            // Passing null makes CreateOrReuse allocate a new empty sequence, so each block holds
            // only the one attribute it looks up.
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            // Every block syncs a navigator to the context node before its lookup, so each
            // attribute is searched for on the element itself and not relative to an earlier
            // lookup.
            attribute = SyncToNavigator(attribute, navigator);
            // MoveToAttribute returns false when no attribute with this local name and namespace
            // exists. The navigator then keeps its position and nothing is added.
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)))
            {
                // AddClone stores a copy of the navigator, so the node held in the sequence keeps
                // pointing at this attribute even if the navigator is moved afterwards.
                builder.AddClone(attribute);
                builder = sequence;
            }
            // The sequence holds zero nodes when the attribute is absent and one when it was
            // found, never more.
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            // Same steps with local name 120. Only the local-name index changes from block to
            // block; the namespace index stays 3 throughout the file.
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(120), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(121), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            // Block order is output order. Moving a block changes the sequence in which values
            // reach the writer methods.
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(122), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(123), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(124), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            // The last attribute goes through @WriteOptional rather than @WriteRequired, as at the end of most methods
            // here. Keep that distinction if attributes are added or moved.
            @WriteOptional(runtime, sequence);
        }
    }

    private static void @afh(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output = runtime.Output;
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            // Attribute 125 is also the second lookup in @afj, so both templates write it right
            // after attribute 2.
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(125), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        // Attribute 2 is looked up again with its own navigator for the version test. The
        // navigator used in the first block is local to that block.
        XPathNavigator versionAttribute = null;
        versionAttribute = SyncToNavigator(versionAttribute, navigator);
        // The && stops before reading Value when the attribute is missing. string.Equals compares
        // exactly, so "1.1" passes but "1.10", " 1.1" or "1.0" do not. When the test fails, the
        // whole block is skipped and no call for attribute 126 is made, not even with an empty
        // sequence.
        if (versionAttribute.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(versionAttribute.Value, "1.1"))
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(126), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        // This walk covers descendants at any depth below the context node, not just its children,
        // in document order.
        DescendantIterator descendants = default(DescendantIterator);
        // The false argument excludes the context node itself, so it cannot be emitted twice
        // through @ApplyTemplates.
        descendants.Create(navigator, runtime.GetNameFilter(6), false);
        // Each matching node is passed to @ApplyTemplates and handled before the iterator moves to
        // the next one. Output for the matches therefore follows their document order.
        while (descendants.MoveNext()) {
            @ApplyTemplates(runtime, descendants.Current);
        }
    }

    private static void @afi(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output = runtime.Output;
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(108), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            // Local name 4 appears only here in this file. Its place between 108 and 109 fixes
            // where its value lands in the output.
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(4), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(109), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteOptional(runtime, sequence);
        }
    }

    private static void @afj(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output = runtime.Output;
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(125), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            // Attributes 128 and 129 are the only lookups that set this template apart from the
            // first part of @afh.
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(129), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteOptional(runtime, sequence);
        }
    }

    private static void @afk(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output = runtime.Output;
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(130), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(131), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            // Only direct child elements with local name 132 in namespace 133 are visited, in
            // document order. Unlike the descendant walk in @afh, elements nested deeper under
            // those children are not matched by this loop.
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(navigator, runtime.GetAtomizedName(132), runtime.GetAtomizedName(133));
            while (children.MoveNext()) {
                // The three attribute calls above finish before the first child is handed over, so
                // the attribute values come before anything the children's templates produce.
                @ApplyTemplates(runtime, children.Current);
            }
        }
    }

    private static void @afl(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output = runtime.Output;
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(134), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(135), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            // Each lookup is independent of the others: a missing 135 still lets 136 through 139
            // be found and written in their places.
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(136), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(137), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(138), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(139), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteOptional(runtime, sequence);
        }
    }

    /// <summary>
    /// Writes only attribute 2 and then processes child elements with local name 140 in namespace
    /// 141. This is the shortest attribute list of the templates here.
    /// </summary>
    private static void @afm(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output = runtime.Output;
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteRequired(runtime, sequence);
        }
        {
            // Children are visited only after the call for attribute 2 has run. Matching is
            // limited to direct children with that exact local name and namespace, taken in
            // document order.
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(navigator, runtime.GetAtomizedName(140), runtime.GetAtomizedName(141));
            while (children.MoveNext()) {
                @ApplyTemplates(runtime, children.Current);
            }
        }
    }

    private static void @afn(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output = runtime.Output;
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            // Attribute 142 is passed to @WriteOptional even when it is present. Which writer
            // receives a value depends only on its position in this method, not on whether the
            // attribute was found.
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(142), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteOptional(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            // As with 142, a missing 143 yields an empty sequence passed to @WriteOptional, and
            // the lookup for 144 still runs.
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(143), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            @WriteOptional(runtime, sequence);
        }
        {
            XmlQueryNodeSequence sequence = null;
            sequence = XmlQueryNodeSequence.CreateOrReuse(sequence);
            XmlQueryNodeSequence builder = sequence;
            XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, navigator);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(144), runtime.GetAtomizedName(3)))
            {
                builder.AddClone(attribute);
                builder = sequence;
            }
            // This is the only block in the file where @WriteRequired follows @WriteOptional. Keep
            // that order if attributes are added to this template.
            @WriteRequired(runtime, sequence);
        }
    }
}
