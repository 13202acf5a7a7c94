/*
 * Writes values from an XML context element to the output of an XmlQueryRuntime, reading the
 * element's attributes and child elements in a fixed order. For each attribute, a method looks up
 * one name by index with GetAtomizedName. It collects the attribute, if present, into a sequence
 * of zero or one nodes and passes that sequence to WriteRequired or WriteOptional. For child
 * elements, it walks the direct children of one name and hands each child to ApplyTemplates, which
 * decides what that child produces. Apart from the runtime, the methods share no state, and the
 * order of calls in each method sets the order of the output.
 */
namespace Core.CFDI
{
    public static partial class cadenaoriginal_3_2 {

        /// <summary>
        /// Writes attribute name 52 through WriteRequired, then visits the children of five element
        /// names in turn: 187, 189, 190, 191 and 192, all in namespace 188. Children are grouped by
        /// name, not by document position. For example, children ordered 189, 187, 189 are sent to
        /// ApplyTemplates as 187 first and then both 189 elements, because the loop for 187
        /// finishes before the loop for 189 starts.
        /// </summary>
        private static void afx(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // runtime1 refers to the same runtime object as runtime, so passing either one to
            // WriteRequired has the same effect.
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;

            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = null;

            // sequence1 is null at this point, so CreateOrReuse returns a new sequence. Each
            // attribute lookup therefore gets its own sequence, and nothing is carried over from
            // an earlier lookup.
            sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail1 = sequence1;
            System.Xml.XPath.XPathNavigator navigator1 = null;


            // The attribute search below moves the navigator returned by SyncToNavigator. It does
            // not call MoveToAttribute on context directly.
            navigator1 = SyncToNavigator(navigator1, context);
            // MoveToAttribute matches by local name (index 52) and namespace (index 3). When it
            // returns false the navigator stays where it was and the sequence stays empty.
            if (navigator1.MoveToAttribute(runtime.GetAtomizedName(52), runtime.GetAtomizedName(3))) {
                // AddClone stores a copy of the navigator's current position, so the stored
                // attribute node is unaffected by any later movement of navigator1. After this
                // block the sequence holds exactly one node if the attribute exists and none
                // otherwise.
                tail1.AddClone(navigator1);
                tail1 = sequence1;
            }
            // WriteRequired runs even when the sequence is empty, so how a missing attribute is handled is
            // decided there, not here.
            WriteRequired(runtime1, sequence1);
            // ElementContentIterator is a struct, so default gives a usable value that Create then
            // sets up. Each element name gets its own iterator, and they are not shared between
            // the loops.
            System.Xml.Xsl.Runtime.ElementContentIterator children1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);

            // Create limits the walk to direct children of context whose local name is index 187
            // and namespace is index 188. Deeper descendants with the same name are not visited
            // here.
            children1.Create(context, runtime.GetAtomizedName(187), runtime.GetAtomizedName(188));
            // The loop runs once per matching child in document order. If there are no matches,
            // MoveNext returns false at once and ApplyTemplates is never called for this name.
            while (children1.MoveNext()) {
                // ApplyTemplates receives the current child element, and the output for that child
                // comes from ApplyTemplates, not from this method.
                ApplyTemplates(runtime, children1.Current);
            }
            System.Xml.Xsl.Runtime.ElementContentIterator children2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);

            // The 189 children are visited only after every 187 child has been sent, and each
            // later loop follows the same rule for its own name.
            children2.Create(context, runtime.GetAtomizedName(189), runtime.GetAtomizedName(188));
            while (children2.MoveNext()) {
                ApplyTemplates(runtime, children2.Current);
            }
            System.Xml.Xsl.Runtime.ElementContentIterator children3 = default(System.Xml.Xsl.Runtime.ElementContentIterator);

            // Name 190 uses the same namespace index 188 as the other four loops, so only the
            // local name differs between these five groups.
            children3.Create(context, runtime.GetAtomizedName(190), runtime.GetAtomizedName(188));
            while (children3.MoveNext()) {
                ApplyTemplates(runtime, children3.Current);
            }
            System.Xml.Xsl.Runtime.ElementContentIterator children4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);

            children4.Create(context, runtime.GetAtomizedName(191), runtime.GetAtomizedName(188));
            while (children4.MoveNext()) {
                ApplyTemplates(runtime, children4.Current);
            }
            System.Xml.Xsl.Runtime.ElementContentIterator children5 = default(System.Xml.Xsl.Runtime.ElementContentIterator);

            // Name 192 is the last group, so its children are always the final output of afx.
            children5.Create(context, runtime.GetAtomizedName(192), runtime.GetAtomizedName(188));
            while (children5.MoveNext()) {
                ApplyTemplates(runtime, children5.Current);
            }
        }

        /// <summary>
        /// Emits every child element of one name, in document order, by sending each one to ApplyTemplates. If
        /// there are none, nothing is emitted.
        /// </summary>
        private static void afy(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);

            // Only the direct children of context with local name 193 and namespace 188 are
            // visited. Other children are ignored here, whatever their position.
            children.Create(context, runtime.GetAtomizedName(193), runtime.GetAtomizedName(188));
            while (children.MoveNext()) {
                ApplyTemplates(runtime, children.Current);
            }
        }

        /// <summary>
        /// Emits eleven optional attributes of the context element in a fixed order. Each attribute
        /// goes to either WriteRequired or WriteOptional, and the choice is made per attribute, so copying a block must
        /// keep the same helper.
        /// </summary>
        private static void afz(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
            // Every attribute block below repeats the same steps: create a new sequence, sync a
            // navigator to context, try to move it to one attribute and pass the result to a
            // helper. Only the name index and the helper change from block to block.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = null;

            sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail1 = sequence1;
            System.Xml.XPath.XPathNavigator navigator1 = null;


            navigator1 = SyncToNavigator(navigator1, context);
            // Name 194 is the first attribute written, so its value, or whatever WriteRequired
            // does for an empty sequence, comes before every other part of afz's output.
            if (navigator1.MoveToAttribute(runtime.GetAtomizedName(194), runtime.GetAtomizedName(3))) {
                tail1.AddClone(navigator1);
                tail1 = sequence1;
            }
            // Here and in the block for name 195, an empty sequence still reaches WriteRequired.
            // Both helpers get called whether or not the attribute exists.
            WriteRequired(runtime1, sequence1);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = null;

            sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail2 = sequence2;
            System.Xml.XPath.XPathNavigator navigator2 = null;


            navigator2 = SyncToNavigator(navigator2, context);
            if (navigator2.MoveToAttribute(runtime.GetAtomizedName(195), runtime.GetAtomizedName(3))) {
                tail2.AddClone(navigator2);
                tail2 = sequence2;
            }
            // Name 195 is written second. WriteRequired receives its sequence only after the call
            // for name 194 has returned, so the two values cannot swap places in the output.
            WriteRequired(runtime2, sequence2);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence3 = null;


            sequence3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence3);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail3 = sequence3;
            System.Xml.XPath.XPathNavigator navigator3 = null;


            navigator3 = SyncToNavigator(navigator3, context);
            // Name 196 is the first of the attributes whose sequence goes to WriteOptional.
            if (navigator3.MoveToAttribute(runtime.GetAtomizedName(196), runtime.GetAtomizedName(3))) {
                tail3.AddClone(navigator3);
                tail3 = sequence3;
            }
            // From this attribute the helper changes from WriteRequired to WriteOptional. Five attributes in a row
            // take WriteOptional before the run switches back to WriteRequired.
            WriteOptional(runtime3, sequence3);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence4 = null;


            sequence4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence4);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail4 = sequence4;
            System.Xml.XPath.XPathNavigator navigator4 = null;


            navigator4 = SyncToNavigator(navigator4, context);
            if (navigator4.MoveToAttribute(runtime.GetAtomizedName(197), runtime.GetAtomizedName(3))) {
                tail4.AddClone(navigator4);
                tail4 = sequence4;
            }
            // Name 197 is the second WriteOptional call in this method.
            WriteOptional(runtime4, sequence4);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence5 = null;


            sequence5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence5);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail5 = sequence5;
            System.Xml.XPath.XPathNavigator navigator5 = null;


            navigator5 = SyncToNavigator(navigator5, context);
            if (navigator5.MoveToAttribute(runtime.GetAtomizedName(198), runtime.GetAtomizedName(3))) {
                tail5.AddClone(navigator5);
                tail5 = sequence5;
            }
            // Name 198 is the third WriteOptional call in this method.
            WriteOptional(runtime5, sequence5);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime6 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence6 = null;


            sequence6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence6);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail6 = sequence6;
            System.Xml.XPath.XPathNavigator navigator6 = null;


            navigator6 = SyncToNavigator(navigator6, context);
            if (navigator6.MoveToAttribute(runtime.GetAtomizedName(199), runtime.GetAtomizedName(3))) {
                tail6.AddClone(navigator6);
                tail6 = sequence6;
            }
            // Name 199 is the fourth WriteOptional call in this method.
            WriteOptional(runtime6, sequence6);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime7 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence7 = null;


            sequence7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence7);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail7 = sequence7;
            System.Xml.XPath.XPathNavigator navigator7 = null;


            navigator7 = SyncToNavigator(navigator7, context);
            if (navigator7.MoveToAttribute(runtime.GetAtomizedName(200), runtime.GetAtomizedName(3))) {
                tail7.AddClone(navigator7);
                tail7 = sequence7;
            }
            // Name 200 is the last WriteOptional call in afz. Every block after this one uses
            // WriteRequired.
            WriteOptional(runtime7, sequence7);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime8 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence8 = null;


            sequence8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence8);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail8 = sequence8;
            System.Xml.XPath.XPathNavigator navigator8 = null;


            navigator8 = SyncToNavigator(navigator8, context);
            // Names 201, 202, 203 and 204 all go to WriteRequired, so afz ends with four
            // WriteRequired calls in a row.
            if (navigator8.MoveToAttribute(runtime.GetAtomizedName(201), runtime.GetAtomizedName(3))) {
                tail8.AddClone(navigator8);
                tail8 = sequence8;
            }
            // The last three attributes go back to WriteRequired, matching the first two.
            WriteRequired(runtime8, sequence8);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime9 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence9 = null;


            sequence9 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence9);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail9 = sequence9;
            System.Xml.XPath.XPathNavigator navigator9 = null;


            navigator9 = SyncToNavigator(navigator9, context);
            if (navigator9.MoveToAttribute(runtime.GetAtomizedName(202), runtime.GetAtomizedName(3))) {
                tail9.AddClone(navigator9);
                tail9 = sequence9;
            }
            // Name 202 goes to WriteRequired. If context has only names 194 and 202, sequence9
            // holds one node and the other ten sequences are empty, but all eleven helper calls
            // still run.
            WriteRequired(runtime9, sequence9);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime10 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence10 = null;


            sequence10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence10);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail10 = sequence10;
            System.Xml.XPath.XPathNavigator navigator10 = null;


            navigator10 = SyncToNavigator(navigator10, context);
            if (navigator10.MoveToAttribute(runtime.GetAtomizedName(203), runtime.GetAtomizedName(3))) {
                tail10.AddClone(navigator10);
                tail10 = sequence10;
            }
            // Name 203 goes to WriteRequired, in tenth position.
            WriteRequired(runtime10, sequence10);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime11 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence11 = null;


            sequence11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence11);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail11 = sequence11;
            System.Xml.XPath.XPathNavigator navigator11 = null;


            navigator11 = SyncToNavigator(navigator11, context);
            if (navigator11.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(3))) {
                tail11.AddClone(navigator11);
                tail11 = sequence11;
            }
            // Name 204 is the last attribute written by afz.
            WriteRequired(runtime11, sequence11);
        }

        /// <summary>
        /// Emits five optional attributes, in a fixed order, and all of them go to WriteRequired.
        /// </summary>
        private static void aga(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = null;

            // Name indices 205 to 209 are looked up in ascending order, and each index gets its
            // own new sequence and navigator.
            sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail1 = sequence1;
            System.Xml.XPath.XPathNavigator navigator1 = null;


            navigator1 = SyncToNavigator(navigator1, context);
            if (navigator1.MoveToAttribute(runtime.GetAtomizedName(205), runtime.GetAtomizedName(3))) {
                tail1.AddClone(navigator1);
                tail1 = sequence1;
            }
            // Every block in aga passes its sequence to WriteRequired, so how a missing attribute
            // is handled is the same for all five names.
            WriteRequired(runtime1, sequence1);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = null;

            sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail2 = sequence2;
            System.Xml.XPath.XPathNavigator navigator2 = null;


            navigator2 = SyncToNavigator(navigator2, context);
            if (navigator2.MoveToAttribute(runtime.GetAtomizedName(206), runtime.GetAtomizedName(3))) {
                tail2.AddClone(navigator2);
                tail2 = sequence2;
            }
            // Name 206 is written second, after name 205.
            WriteRequired(runtime2, sequence2);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence3 = null;


            sequence3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence3);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail3 = sequence3;
            System.Xml.XPath.XPathNavigator navigator3 = null;


            navigator3 = SyncToNavigator(navigator3, context);
            if (navigator3.MoveToAttribute(runtime.GetAtomizedName(207), runtime.GetAtomizedName(3))) {
                tail3.AddClone(navigator3);
                tail3 = sequence3;
            }
            // Name 207 is written third.
            WriteRequired(runtime3, sequence3);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence4 = null;


            sequence4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence4);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail4 = sequence4;
            System.Xml.XPath.XPathNavigator navigator4 = null;


            navigator4 = SyncToNavigator(navigator4, context);
            if (navigator4.MoveToAttribute(runtime.GetAtomizedName(208), runtime.GetAtomizedName(3))) {
                tail4.AddClone(navigator4);
                tail4 = sequence4;
            }
            // Name 208 is written fourth.
            WriteRequired(runtime4, sequence4);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence5 = null;


            sequence5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence5);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail5 = sequence5;
            System.Xml.XPath.XPathNavigator navigator5 = null;


            navigator5 = SyncToNavigator(navigator5, context);
            if (navigator5.MoveToAttribute(runtime.GetAtomizedName(209), runtime.GetAtomizedName(3))) {
                tail5.AddClone(navigator5);
                tail5 = sequence5;
            }
            // Name 209 is written last. Its output follows all four earlier calls, whether or not
            // any of those attributes exist.
            WriteRequired(runtime5, sequence5);
        }

        /// <summary>
        /// Emits four optional attributes. The first three go to WriteRequired and the last goes to WriteOptional. Name
        /// 121 is also read by agd, agf and agh, where it is passed to different helpers.
        /// </summary>
        private static void agb(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = null;

            sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail1 = sequence1;
            System.Xml.XPath.XPathNavigator navigator1 = null;


            navigator1 = SyncToNavigator(navigator1, context);
            // Name 121 is looked up here with the same namespace index 3 as every other attribute
            // in this class. Only the helper it is passed to can vary between methods.
            if (navigator1.MoveToAttribute(runtime.GetAtomizedName(121), runtime.GetAtomizedName(3))) {
                tail1.AddClone(navigator1);
                tail1 = sequence1;
            }
            // In agb, name 121 goes to WriteRequired, as it does in agd.
            WriteRequired(runtime1, sequence1);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = null;

            sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail2 = sequence2;
            System.Xml.XPath.XPathNavigator navigator2 = null;


            navigator2 = SyncToNavigator(navigator2, context);
            if (navigator2.MoveToAttribute(runtime.GetAtomizedName(210), runtime.GetAtomizedName(3))) {
                tail2.AddClone(navigator2);
                tail2 = sequence2;
            }
            // Name 210 is written second.
            WriteRequired(runtime2, sequence2);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence3 = null;


            sequence3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence3);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail3 = sequence3;
            System.Xml.XPath.XPathNavigator navigator3 = null;


            navigator3 = SyncToNavigator(navigator3, context);
            if (navigator3.MoveToAttribute(runtime.GetAtomizedName(211), runtime.GetAtomizedName(3))) {
                tail3.AddClone(navigator3);
                tail3 = sequence3;
            }
            // Name 211 is written third.
            WriteRequired(runtime3, sequence3);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence4 = null;


            sequence4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence4);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail4 = sequence4;
            System.Xml.XPath.XPathNavigator navigator4 = null;


            navigator4 = SyncToNavigator(navigator4, context);
            // Name 212 is the only attribute in agb whose sequence goes to WriteOptional.
            if (navigator4.MoveToAttribute(runtime.GetAtomizedName(212), runtime.GetAtomizedName(3))) {
                tail4.AddClone(navigator4);
                tail4 = sequence4;
            }
            WriteOptional(runtime4, sequence4);
        }

        /// <summary>
        /// Writes attribute name 213 through WriteRequired, then the children named 214 and then
        /// those named 215, each in namespace 188. agg has the same structure with element names
        /// 222 and 223 in place of 214 and 215.
        /// </summary>
        private static void agc(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            // The single sequence, navigator and runtime alias are used only for the attribute of
            // name 213. The element loops use iterators and do not touch them.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence = null;
            System.Xml.XPath.XPathNavigator navigator = null;
            // There are two iterators per element name. The probe checks whether any match exists,
            // and a separate iterator walks the matches from the start.
            System.Xml.Xsl.Runtime.ElementContentIterator probe1 = default(System.Xml.Xsl.Runtime.ElementContentIterator), children1 = default(System.Xml.Xsl.Runtime.ElementContentIterator), probe2 = default(System.Xml.Xsl.Runtime.ElementContentIterator), children2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryRuntime attributeRuntime = runtime;

            sequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail = sequence;

            navigator = SyncToNavigator(navigator, context);
            // The attribute lookup is the same as in the other methods: the sequence is empty when
            // context has no attribute of name 213 in namespace 3.
            if (navigator.MoveToAttribute(runtime.GetAtomizedName(213), runtime.GetAtomizedName(3)))
            {
                tail.AddClone(navigator);
                tail = sequence;
            }
            WriteRequired(attributeRuntime, sequence);

            // The probe is created for the same name and namespace as the loop below, so its
            // MoveNext succeeds exactly when the loop would run at least once.
            probe1.Create(context, runtime.GetAtomizedName(214), runtime.GetAtomizedName(188));
            // The probe's MoveNext consumes the first match. If the loop reused probe1, the first
            // child named 214 would be skipped, which is why a fresh iterator is created inside
            // the if.
            if (probe1.MoveNext())
            {
                // children1 starts again from the beginning, so every 214 child, including the one
                // the probe found, reaches ApplyTemplates. With two such children, ApplyTemplates
                // is called twice.
                children1.Create(context, runtime.GetAtomizedName(214), runtime.GetAtomizedName(188));
                while (children1.MoveNext())
                {
                    ApplyTemplates(runtime, children1.Current);
                }
            }

            // The children named 215 are checked only after all 214 children have been sent, so
            // the 214 group always comes first in the output.
            probe2.Create(context, runtime.GetAtomizedName(215), runtime.GetAtomizedName(188));
            if (probe2.MoveNext())
            {
                // As with the 214 group, a new iterator restarts the walk so the first 215 child
                // found by probe2 is not lost.
                children2.Create(context, runtime.GetAtomizedName(215), runtime.GetAtomizedName(188));
                while (children2.MoveNext())
                {
                    ApplyTemplates(runtime, children2.Current);
                }
            }
        }

        /// <summary>
        /// Emits five optional attributes in a fixed order. The sequence is 216, 217 and 218 (to
        /// WriteRequired, WriteRequired, WriteOptional), then 219 and 121 (to WriteRequired, WriteRequired).
        /// </summary>
        private static void agd(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = null;

            // agd reads names 216, 217, 218, 219 and 121 in that order. agf and agh read the same
            // five names in the same order.
            sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail1 = sequence1;
            System.Xml.XPath.XPathNavigator navigator1 = null;


            navigator1 = SyncToNavigator(navigator1, context);
            if (navigator1.MoveToAttribute(runtime.GetAtomizedName(216), runtime.GetAtomizedName(3))) {
                tail1.AddClone(navigator1);
                tail1 = sequence1;
            }
            // Name 216 goes to WriteRequired here, and also in agf and agh.
            WriteRequired(runtime1, sequence1);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = null;

            sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail2 = sequence2;
            System.Xml.XPath.XPathNavigator navigator2 = null;


            navigator2 = SyncToNavigator(navigator2, context);
            if (navigator2.MoveToAttribute(runtime.GetAtomizedName(217), runtime.GetAtomizedName(3))) {
                tail2.AddClone(navigator2);
                tail2 = sequence2;
            }
            // In agd, name 217 goes to WriteRequired. In agf and agh it goes to WriteOptional.
            WriteRequired(runtime2, sequence2);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence3 = null;


            sequence3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence3);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail3 = sequence3;
            System.Xml.XPath.XPathNavigator navigator3 = null;


            navigator3 = SyncToNavigator(navigator3, context);
            if (navigator3.MoveToAttribute(runtime.GetAtomizedName(218), runtime.GetAtomizedName(3))) {
                tail3.AddClone(navigator3);
                tail3 = sequence3;
            }
            // Name 218 is the only attribute in agd that goes to WriteOptional.
            WriteOptional(runtime3, sequence3);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence4 = null;


            sequence4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence4);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail4 = sequence4;
            System.Xml.XPath.XPathNavigator navigator4 = null;


            navigator4 = SyncToNavigator(navigator4, context);
            // Name 219 is looked up after 218, and the order is the same in agd, agf and agh.
            if (navigator4.MoveToAttribute(runtime.GetAtomizedName(219), runtime.GetAtomizedName(3))) {
                tail4.AddClone(navigator4);
                tail4 = sequence4;
            }
            // Name 219 goes to WriteRequired in all three methods that read it.
            WriteRequired(runtime4, sequence4);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence5 = null;


            sequence5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence5);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail5 = sequence5;
            System.Xml.XPath.XPathNavigator navigator5 = null;


            navigator5 = SyncToNavigator(navigator5, context);
            // Name 121 is the fifth and last attribute of agd.
            if (navigator5.MoveToAttribute(runtime.GetAtomizedName(121), runtime.GetAtomizedName(3))) {
                tail5.AddClone(navigator5);
                tail5 = sequence5;
            }
            // Name 121 goes to WriteRequired here, as it does in agb.
            WriteRequired(runtime5, sequence5);
        }

        /// <summary>
        /// Emits each child element of one name in document order, through ApplyTemplates.
        /// </summary>
        private static void age(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);

            // Only direct children of context with local name 220 and namespace 188 are visited. A
            // context with no such child produces no ApplyTemplates calls.
            children.Create(context, runtime.GetAtomizedName(220), runtime.GetAtomizedName(188));
            while (children.MoveNext()) {
                ApplyTemplates(runtime, children.Current);
            }
        }

        /// <summary>
        /// Emits six optional attributes. Names 216 to 219 and 121 appear in the same order as in
        /// agd, but 217 and 121 go to WriteOptional here, and name 221 is added at the end.
        /// </summary>
        private static void agf(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = null;

            sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail1 = sequence1;
            System.Xml.XPath.XPathNavigator navigator1 = null;


            navigator1 = SyncToNavigator(navigator1, context);
            if (navigator1.MoveToAttribute(runtime.GetAtomizedName(216), runtime.GetAtomizedName(3))) {
                tail1.AddClone(navigator1);
                tail1 = sequence1;
            }
            // Name 216 goes to WriteRequired, matching agd and agh.
            WriteRequired(runtime1, sequence1);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = null;

            sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail2 = sequence2;
            System.Xml.XPath.XPathNavigator navigator2 = null;


            navigator2 = SyncToNavigator(navigator2, context);
            if (navigator2.MoveToAttribute(runtime.GetAtomizedName(217), runtime.GetAtomizedName(3))) {
                tail2.AddClone(navigator2);
                tail2 = sequence2;
            }
            // In agd this attribute goes to WriteRequired. Here it goes to WriteOptional.
            WriteOptional(runtime2, sequence2);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence3 = null;


            sequence3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence3);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail3 = sequence3;
            System.Xml.XPath.XPathNavigator navigator3 = null;


            navigator3 = SyncToNavigator(navigator3, context);
            if (navigator3.MoveToAttribute(runtime.GetAtomizedName(218), runtime.GetAtomizedName(3))) {
                tail3.AddClone(navigator3);
                tail3 = sequence3;
            }
            // Name 218 goes to WriteOptional, as it does in agd and agh.
            WriteOptional(runtime3, sequence3);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence4 = null;


            sequence4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence4);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail4 = sequence4;
            System.Xml.XPath.XPathNavigator navigator4 = null;


            navigator4 = SyncToNavigator(navigator4, context);
            if (navigator4.MoveToAttribute(runtime.GetAtomizedName(219), runtime.GetAtomizedName(3))) {
                tail4.AddClone(navigator4);
                tail4 = sequence4;
            }
            // Name 219 goes to WriteRequired, which is the same helper used for it in agd and agh.
            WriteRequired(runtime4, sequence4);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence5 = null;


            sequence5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence5);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail5 = sequence5;
            System.Xml.XPath.XPathNavigator navigator5 = null;


            navigator5 = SyncToNavigator(navigator5, context);
            if (navigator5.MoveToAttribute(runtime.GetAtomizedName(121), runtime.GetAtomizedName(3))) {
                tail5.AddClone(navigator5);
                tail5 = sequence5;
            }
            // In agd name 121 goes to WriteRequired. Here it goes to WriteOptional.
            WriteOptional(runtime5, sequence5);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime6 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence6 = null;


            sequence6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence6);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail6 = sequence6;
            System.Xml.XPath.XPathNavigator navigator6 = null;


            navigator6 = SyncToNavigator(navigator6, context);
            // Name 221 is read only by agf among the methods here, and it is the last attribute
            // agf writes.
            if (navigator6.MoveToAttribute(runtime.GetAtomizedName(221), runtime.GetAtomizedName(3))) {
                tail6.AddClone(navigator6);
                tail6 = sequence6;
            }
            // Name 221 goes to WriteRequired, so agf ends with a WriteRequired call after the
            // WriteOptional call for name 121.
            WriteRequired(runtime6, sequence6);
        }

        /// <summary>
        /// Writes attribute name 213 through WriteRequired, as agc does, then the children named
        /// 222 and then those named 223, each in namespace 188. The probe-then-restart pattern
        /// matches agc.
        /// </summary>
        private static void agg(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence = null;
            System.Xml.XPath.XPathNavigator navigator = null;
            System.Xml.Xsl.Runtime.ElementContentIterator probe1 = default(System.Xml.Xsl.Runtime.ElementContentIterator), children1 = default(System.Xml.Xsl.Runtime.ElementContentIterator), probe2 = default(System.Xml.Xsl.Runtime.ElementContentIterator), children2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryRuntime attributeRuntime = runtime;

            sequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail = sequence;

            navigator = SyncToNavigator(navigator, context);
            // The attribute name (213) and namespace (3) are the same ones agc uses, so both
            // methods start their output with the same attribute of their own context.
            if (navigator.MoveToAttribute(runtime.GetAtomizedName(213), runtime.GetAtomizedName(3)))
            {
                tail.AddClone(navigator);
                tail = sequence;
            }
            WriteRequired(attributeRuntime, sequence);

            // probe1 is used only to test whether a child named 222 exists. It is not used to walk
            // the children.
            probe1.Create(context, runtime.GetAtomizedName(222), runtime.GetAtomizedName(188));
            if (probe1.MoveNext())
            {
                // A fresh iterator is needed because probe1 has already moved past the first
                // match. Reusing probe1 would drop that child from the output.
                children1.Create(context, runtime.GetAtomizedName(222), runtime.GetAtomizedName(188));
                while (children1.MoveNext())
                {
                    ApplyTemplates(runtime, children1.Current);
                }
            }

            // The 223 group is checked only after every 222 child has gone to ApplyTemplates.
            probe2.Create(context, runtime.GetAtomizedName(223), runtime.GetAtomizedName(188));
            if (probe2.MoveNext())
            {
                // children2 restarts at the first 223 child, so each 223 child is passed to
                // ApplyTemplates exactly once, in document order.
                children2.Create(context, runtime.GetAtomizedName(223), runtime.GetAtomizedName(188)); while (children2.MoveNext())
                {
                    ApplyTemplates(runtime, children2.Current);
                }
            }
        }

        /// <summary>
        /// Emits five optional attributes, the same names and order as agd without 221. The helper
        /// pattern is WriteRequired, WriteOptional, WriteOptional, WriteRequired, WriteOptional, which differs from both agd and agf.
        /// </summary>
        private static void agh(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = null;

            sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail1 = sequence1;
            System.Xml.XPath.XPathNavigator navigator1 = null;


            navigator1 = SyncToNavigator(navigator1, context);
            if (navigator1.MoveToAttribute(runtime.GetAtomizedName(216), runtime.GetAtomizedName(3))) {
                tail1.AddClone(navigator1);
                tail1 = sequence1;
            }
            // The helpers for names 216, 217, 218, 219 and 121 here are the same, in the same
            // order, as the first five calls of agf. agf differs only by adding name 221 at the
            // end.
            WriteRequired(runtime1, sequence1);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = null;

            sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail2 = sequence2;
            System.Xml.XPath.XPathNavigator navigator2 = null;


            navigator2 = SyncToNavigator(navigator2, context);
            if (navigator2.MoveToAttribute(runtime.GetAtomizedName(217), runtime.GetAtomizedName(3))) {
                tail2.AddClone(navigator2);
                tail2 = sequence2;
            }
            // Name 217 goes to WriteOptional.
            WriteOptional(runtime2, sequence2);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence3 = null;


            sequence3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence3);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail3 = sequence3;
            System.Xml.XPath.XPathNavigator navigator3 = null;


            navigator3 = SyncToNavigator(navigator3, context);
            if (navigator3.MoveToAttribute(runtime.GetAtomizedName(218), runtime.GetAtomizedName(3))) {
                tail3.AddClone(navigator3);
                tail3 = sequence3;
            }
            // Name 218 goes to WriteOptional as well, so agh makes two WriteOptional calls in a
            // row.
            WriteOptional(runtime3, sequence3);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence4 = null;


            sequence4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence4);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail4 = sequence4;
            System.Xml.XPath.XPathNavigator navigator4 = null;


            navigator4 = SyncToNavigator(navigator4, context);
            if (navigator4.MoveToAttribute(runtime.GetAtomizedName(219), runtime.GetAtomizedName(3))) {
                tail4.AddClone(navigator4);
                tail4 = sequence4;
            }
            // Name 219 is the only attribute after name 216 that agh sends to WriteRequired.
            WriteRequired(runtime4, sequence4);
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence5 = null;


            sequence5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence5);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tail5 = sequence5;
            System.Xml.XPath.XPathNavigator navigator5 = null;


            navigator5 = SyncToNavigator(navigator5, context);
            // Name 121 is the last attribute read by agh.
            if (navigator5.MoveToAttribute(runtime.GetAtomizedName(121), runtime.GetAtomizedName(3))) {
                tail5.AddClone(navigator5);
                tail5 = sequence5;
            }
            // Name 121 goes to WriteOptional here, as in agf, while agd and agb send it to WriteRequired.
            WriteOptional(runtime5, sequence5);
        }

        /// <summary>
        /// Emits each child element of name 224 in document order, through ApplyTemplates. When there are
        /// none, nothing is emitted.
        /// </summary>
        private static void agi(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            // The walk covers only direct children of context with local name 224 and namespace
            // 188.
            children.Create(context, runtime.GetAtomizedName(224), runtime.GetAtomizedName(188));
            // Each matching child is visited once, in document order, and the loop stops when
            // MoveNext returns false.
            while (children.MoveNext()) {
                ApplyTemplates(runtime, children.Current);
            }
        }
    }
}
