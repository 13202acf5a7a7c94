using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class cadenaoriginal_3_2 {

	/// <summary>
	/// Returns a sequence holding at most one node: the named attribute of current, or nothing when
	/// it is absent, so callers always get a sequence even for missing optional attributes.
	/// </summary>
	private static XmlQueryNodeSequence AttributeNodes(XmlQueryRuntime runtime, XPathNavigator current, int nameIndex) {
		XmlQueryNodeSequence nodes = XmlQueryNodeSequence.CreateOrReuse(null);
		XPathNavigator navigator = XmlQueryRuntime.SyncToNavigator(null, current);
		// The second atomized name is the namespace; attributes are matched by local name and
		// namespace together, so index 3 must stay the attribute namespace.
		if (navigator.MoveToAttribute(runtime.GetAtomizedName(nameIndex), runtime.GetAtomizedName(3))) {
			// Adds a clone because the navigator is moved to the attribute; the stored node must
			// not follow later moves.
			nodes.AddClone(navigator);
		}
		return nodes;
	}

	private static void ApplyToChildElements(XmlQueryRuntime runtime, XPathNavigator current, int nameIndex) {
		ElementContentIterator children = default(ElementContentIterator);
		// Only child elements matching both this local name and namespace 166 are visited, in
		// document order, and none is an empty loop.
		children.Create(current, runtime.GetAtomizedName(nameIndex), runtime.GetAtomizedName(166));
		while (children.MoveNext()) {
			ajm(runtime, children.Current);
		}
	}

	private static void afo(XmlQueryRuntime runtime, XPathNavigator current) {
		// The call order fixes the field order of the output string; reordering or dropping a call
		// changes every string produced and its seal.
		ajj(runtime, AttributeNodes(runtime, current, 52));
		// Attributes sent to ajk and those sent to ajj are formatted differently; a line must keep
		// its function when moved.
		ajk(runtime, AttributeNodes(runtime, current, 145));
		ajj(runtime, AttributeNodes(runtime, current, 146));
		ajj(runtime, AttributeNodes(runtime, current, 121));
		ajj(runtime, AttributeNodes(runtime, current, 147));
		ajk(runtime, AttributeNodes(runtime, current, 148));
		ajj(runtime, AttributeNodes(runtime, current, 149));
		ajj(runtime, AttributeNodes(runtime, current, 150));
		ajj(runtime, AttributeNodes(runtime, current, 151));
		ajj(runtime, AttributeNodes(runtime, current, 152));
		ajk(runtime, AttributeNodes(runtime, current, 153));
		ajk(runtime, AttributeNodes(runtime, current, 154));
		ajk(runtime, AttributeNodes(runtime, current, 155));
		ajk(runtime, AttributeNodes(runtime, current, 156));
		ajk(runtime, AttributeNodes(runtime, current, 157));
		ajk(runtime, AttributeNodes(runtime, current, 158));
		ajk(runtime, AttributeNodes(runtime, current, 159));
		ajk(runtime, AttributeNodes(runtime, current, 160));
		ajj(runtime, AttributeNodes(runtime, current, 161));
		ajk(runtime, AttributeNodes(runtime, current, 162));
		ajk(runtime, AttributeNodes(runtime, current, 163));
		ajk(runtime, AttributeNodes(runtime, current, 164));

		// Child sections are emitted only after all attributes of this element, in this fixed
		// sequence.
		ApplyToChildElements(runtime, current, 165);
		ApplyToChildElements(runtime, current, 167);
		ApplyToChildElements(runtime, current, 168);
		ApplyToChildElements(runtime, current, 169);
	}

	private static void afp(XmlQueryRuntime runtime, XPathNavigator current) {
		ajj(runtime, AttributeNodes(runtime, current, 170));
		ajj(runtime, AttributeNodes(runtime, current, 171));

		ApplyToChildElements(runtime, current, 172);
	}

	private static void afq(XmlQueryRuntime runtime, XPathNavigator current) {
		ajj(runtime, AttributeNodes(runtime, current, 173));
		ajj(runtime, AttributeNodes(runtime, current, 174));
		ajj(runtime, AttributeNodes(runtime, current, 32));
		ajj(runtime, AttributeNodes(runtime, current, 175));
		ajj(runtime, AttributeNodes(runtime, current, 176));
	}

	private static void afr(XmlQueryRuntime runtime, XPathNavigator current) {
		ajj(runtime, AttributeNodes(runtime, current, 170));
		ajj(runtime, AttributeNodes(runtime, current, 171));

		ApplyToChildElements(runtime, current, 177);
	}

	private static void afs(XmlQueryRuntime runtime, XPathNavigator current) {
		ajj(runtime, AttributeNodes(runtime, current, 178));
		// Shares indices 174, 32, 175 and 176 with afq; only the first attribute differs.
		ajj(runtime, AttributeNodes(runtime, current, 174));
		ajj(runtime, AttributeNodes(runtime, current, 32));
		ajj(runtime, AttributeNodes(runtime, current, 175));
		ajj(runtime, AttributeNodes(runtime, current, 176));
	}

	private static void aft(XmlQueryRuntime runtime, XPathNavigator current) {
		ApplyToChildElements(runtime, current, 179);
	}

	private static void afu(XmlQueryRuntime runtime, XPathNavigator current) {
		ajj(runtime, AttributeNodes(runtime, current, 180));
		ajj(runtime, AttributeNodes(runtime, current, 181));
		ajj(runtime, AttributeNodes(runtime, current, 182));
	}

	private static void afv(XmlQueryRuntime runtime, XPathNavigator current) {
		ApplyToChildElements(runtime, current, 183);
	}

	private static void afw(XmlQueryRuntime runtime, XPathNavigator current) {
		ajj(runtime, AttributeNodes(runtime, current, 184));
		ajj(runtime, AttributeNodes(runtime, current, 185));
		ajj(runtime, AttributeNodes(runtime, current, 183));
		ajj(runtime, AttributeNodes(runtime, current, 186));
	}
}
