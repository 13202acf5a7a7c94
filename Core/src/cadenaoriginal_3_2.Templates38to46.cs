/*
 * Writes the attributes and child elements of several element kinds, with one static method per
 * kind and a fixed order within each. Each template method passes single-attribute sequences from
 * AttributeNodes to WriteRequired or WriteOptional. It then hands matching child elements to
 * ApplyTemplates through ApplyToChildElements. Names are given as indexes into the runtime's
 * atomized name table, and the order of calls in each method is the order of output.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class cadenaoriginal_3_2 {

	/// <summary>
	/// Returns a sequence holding a clone of current's named attribute, or an empty sequence when
	/// current has no such attribute, so callers never get null.
	/// </summary>
	private static XmlQueryNodeSequence AttributeNodes(XmlQueryRuntime runtime, XPathNavigator current, int nameIndex) {
		XmlQueryNodeSequence nodes = XmlQueryNodeSequence.CreateOrReuse(null);
		// Works on a copy of current, so moving it onto the attribute leaves the caller's
		// navigator where it was.
		XPathNavigator navigator = XmlQueryRuntime.SyncToNavigator(null, current);
		// The attribute namespace is always name index 3 here; only the local name index varies.
		if (navigator.MoveToAttribute(runtime.GetAtomizedName(nameIndex), runtime.GetAtomizedName(3))) {
			nodes.AddClone(navigator);
		}
		return nodes;
	}

	/// <summary>
	/// Calls ApplyTemplates on each child element of current with the given local name, in document
	/// order; does nothing when there is none.
	/// </summary>
	private static void ApplyToChildElements(XmlQueryRuntime runtime, XPathNavigator current, int nameIndex) {
		ElementContentIterator children = default(ElementContentIterator);
		// Child elements are matched in the namespace at name index 166, not the index 3 used for
		// attributes.
		children.Create(current, runtime.GetAtomizedName(nameIndex), runtime.GetAtomizedName(166));
		while (children.MoveNext()) {
			ApplyTemplates(runtime, children.Current);
		}
	}

	private static void afo(XmlQueryRuntime runtime, XPathNavigator current) {
		WriteRequired(runtime, AttributeNodes(runtime, current, 52));
		// Attributes sent to WriteOptional and those sent to WriteRequired are formatted differently; a line must keep
		// its function when moved.
		WriteOptional(runtime, AttributeNodes(runtime, current, 145));
		WriteRequired(runtime, AttributeNodes(runtime, current, 146));
		WriteRequired(runtime, AttributeNodes(runtime, current, 121));
		WriteRequired(runtime, AttributeNodes(runtime, current, 147));
		WriteOptional(runtime, AttributeNodes(runtime, current, 148));
		WriteRequired(runtime, AttributeNodes(runtime, current, 149));
		WriteRequired(runtime, AttributeNodes(runtime, current, 150));
		WriteRequired(runtime, AttributeNodes(runtime, current, 151));
		WriteRequired(runtime, AttributeNodes(runtime, current, 152));
		WriteOptional(runtime, AttributeNodes(runtime, current, 153));
		WriteOptional(runtime, AttributeNodes(runtime, current, 154));
		WriteOptional(runtime, AttributeNodes(runtime, current, 155));
		WriteOptional(runtime, AttributeNodes(runtime, current, 156));
		WriteOptional(runtime, AttributeNodes(runtime, current, 157));
		WriteOptional(runtime, AttributeNodes(runtime, current, 158));
		WriteOptional(runtime, AttributeNodes(runtime, current, 159));
		WriteOptional(runtime, AttributeNodes(runtime, current, 160));
		WriteRequired(runtime, AttributeNodes(runtime, current, 161));
		WriteOptional(runtime, AttributeNodes(runtime, current, 162));
		WriteOptional(runtime, AttributeNodes(runtime, current, 163));
		WriteOptional(runtime, AttributeNodes(runtime, current, 164));

		// Children are grouped by name, not interleaved: every child named by index 165 is
		// processed before any named by 167, whatever their order in the source.
		ApplyToChildElements(runtime, current, 165);
		ApplyToChildElements(runtime, current, 167);
		ApplyToChildElements(runtime, current, 168);
		ApplyToChildElements(runtime, current, 169);
	}

	/// <summary>
	/// afp and afr write the same two attributes, 170 then 171, and differ only in the child name
	/// they process, 172 here against 177.
	/// </summary>
	private static void afp(XmlQueryRuntime runtime, XPathNavigator current) {
		WriteRequired(runtime, AttributeNodes(runtime, current, 170));
		WriteRequired(runtime, AttributeNodes(runtime, current, 171));

		ApplyToChildElements(runtime, current, 172);
	}

	/// <summary>
	/// afq and afs differ only in their first attribute, 173 here against 178; the other four are
	/// the same and in the same order.
	/// </summary>
	private static void afq(XmlQueryRuntime runtime, XPathNavigator current) {
		WriteRequired(runtime, AttributeNodes(runtime, current, 173));
		WriteRequired(runtime, AttributeNodes(runtime, current, 174));
		WriteRequired(runtime, AttributeNodes(runtime, current, 32));
		WriteRequired(runtime, AttributeNodes(runtime, current, 175));
		WriteRequired(runtime, AttributeNodes(runtime, current, 176));
	}

	private static void afr(XmlQueryRuntime runtime, XPathNavigator current) {
		WriteRequired(runtime, AttributeNodes(runtime, current, 170));
		WriteRequired(runtime, AttributeNodes(runtime, current, 171));

		ApplyToChildElements(runtime, current, 177);
	}

	private static void afs(XmlQueryRuntime runtime, XPathNavigator current) {
		WriteRequired(runtime, AttributeNodes(runtime, current, 178));
		WriteRequired(runtime, AttributeNodes(runtime, current, 174));
		WriteRequired(runtime, AttributeNodes(runtime, current, 32));
		WriteRequired(runtime, AttributeNodes(runtime, current, 175));
		WriteRequired(runtime, AttributeNodes(runtime, current, 176));
	}

	/// <summary>
	/// Writes no attributes of its own; all output comes from templates applied to its children.
	/// </summary>
	private static void aft(XmlQueryRuntime runtime, XPathNavigator current) {
		ApplyToChildElements(runtime, current, 179);
	}

	private static void afu(XmlQueryRuntime runtime, XPathNavigator current) {
		WriteRequired(runtime, AttributeNodes(runtime, current, 180));
		WriteRequired(runtime, AttributeNodes(runtime, current, 181));
		WriteRequired(runtime, AttributeNodes(runtime, current, 182));
	}

	private static void afv(XmlQueryRuntime runtime, XPathNavigator current) {
		ApplyToChildElements(runtime, current, 183);
	}

	private static void afw(XmlQueryRuntime runtime, XPathNavigator current) {
		WriteRequired(runtime, AttributeNodes(runtime, current, 184));
		WriteRequired(runtime, AttributeNodes(runtime, current, 185));
		// Index 183 here names an attribute looked up in namespace index 3, while afv uses the
		// same index for child elements in namespace index 166.
		WriteRequired(runtime, AttributeNodes(runtime, current, 183));
		WriteRequired(runtime, AttributeNodes(runtime, current, 186));
	}
}
