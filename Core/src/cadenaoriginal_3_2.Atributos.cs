/*
 * Writes pipe-delimited fields to the XSLT runtime output by reading attributes from XML nodes in
 * a fixed order. Each section method asks AtributoDe for one attribute at a time, naming it by an
 * index into the runtime's atomized name table. It then passes the result to Requerido or
 * Opcional, which write a "|" separator and the space-normalized value. The order of the calls
 * sets the order of the fields, so reordering them changes the output string.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class cadenaoriginal_3_2
{
    /// <summary>
    /// Writes eleven attribute fields, then applies templates to the matching child elements in
    /// document order, so the children's output follows this element's fields.
    /// </summary>
    private static void AtributosElemento(XmlQueryRuntime runtime, XPathNavigator nodo)
    {
        Requerido(runtime, AtributoDe(runtime, nodo, 52));
        Requerido(runtime, AtributoDe(runtime, nodo, 382));
        Requerido(runtime, AtributoDe(runtime, nodo, 383));
        Requerido(runtime, AtributoDe(runtime, nodo, 384));
        Requerido(runtime, AtributoDe(runtime, nodo, 385));
        Requerido(runtime, AtributoDe(runtime, nodo, 386));
        Requerido(runtime, AtributoDe(runtime, nodo, 387));
        Opcional(runtime, AtributoDe(runtime, nodo, 388));
        Opcional(runtime, AtributoDe(runtime, nodo, 389));
        Opcional(runtime, AtributoDe(runtime, nodo, 271));
        Requerido(runtime, AtributoDe(runtime, nodo, 390));

        ElementContentIterator hijos = default(ElementContentIterator);
        // The iterator yields only child elements whose local name and namespace match the two
        // atomized names.
        hijos.Create(nodo, runtime.GetAtomizedName(106), runtime.GetAtomizedName(391));
        while (hijos.MoveNext())
        {
            ApplyTemplates(runtime, hijos.Current);
        }
    }

    private static void AtributosElementoCorto(XmlQueryRuntime runtime, XPathNavigator nodo)
    {
        Requerido(runtime, AtributoDe(runtime, nodo, 108));
        Requerido(runtime, AtributoDe(runtime, nodo, 4));
        Opcional(runtime, AtributoDe(runtime, nodo, 109));
    }

    private static void DomicilioFiscal(XmlQueryRuntime runtime, XPathNavigator nodo)
    {
        Requerido(runtime, AtributoDe(runtime, nodo, 110));
        Opcional(runtime, AtributoDe(runtime, nodo, 111));
        Opcional(runtime, AtributoDe(runtime, nodo, 112));
        Opcional(runtime, AtributoDe(runtime, nodo, 113));
        Opcional(runtime, AtributoDe(runtime, nodo, 114));
        Opcional(runtime, AtributoDe(runtime, nodo, 115));
        Requerido(runtime, AtributoDe(runtime, nodo, 116));
        Requerido(runtime, AtributoDe(runtime, nodo, 117));
        Requerido(runtime, AtributoDe(runtime, nodo, 118));
        Requerido(runtime, AtributoDe(runtime, nodo, 119));
    }

    /// <summary>
    /// For each attribute, matches are gathered across every node in the list, but only the first
    /// match is written.
    /// </summary>
    private static void Domicilio(XmlQueryRuntime runtime, IList<XPathNavigator> Nodo)
    {
        Opcional(runtime, AtributoDe(runtime, Nodo, 110));
        Opcional(runtime, AtributoDe(runtime, Nodo, 111));
        Opcional(runtime, AtributoDe(runtime, Nodo, 112));
        Opcional(runtime, AtributoDe(runtime, Nodo, 113));
        Opcional(runtime, AtributoDe(runtime, Nodo, 114));
        Opcional(runtime, AtributoDe(runtime, Nodo, 115));
        Opcional(runtime, AtributoDe(runtime, Nodo, 116));
        Opcional(runtime, AtributoDe(runtime, Nodo, 117));
        Requerido(runtime, AtributoDe(runtime, Nodo, 118));
        Opcional(runtime, AtributoDe(runtime, Nodo, 119));
    }

    /// <summary>
    /// The separator is written even when the attribute is absent, so a missing required attribute
    /// still produces an empty field, as in "||".
    /// </summary>
    private static void Requerido(XmlQueryRuntime runtime, IList<XPathNavigator> valor)
    {
        runtime.Output.WriteString("|");
        ManejaEspacios(runtime, valor);
    }

    /// <summary>
    /// An absent optional attribute writes neither its separator nor its value, so it leaves no
    /// field at all.
    /// </summary>
    private static void Opcional(XmlQueryRuntime runtime, IList<XPathNavigator> valor)
    {
        if (valor.Count == 0) return;
        runtime.Output.WriteString("|");
        ManejaEspacios(runtime, valor);
    }

    private static void ManejaEspacios(XmlQueryRuntime runtime, IList<XPathNavigator> s)
    {
        // NormalizeSpace trims and collapses whitespace runs, so "  a   b " becomes "a b".
        runtime.Output.WriteString(XsltFunctions.NormalizeSpace(s.Count == 0 ? "" : s[0].Value));
    }

    private static XmlQueryNodeSequence AtributoDe(XmlQueryRuntime runtime, XPathNavigator nodo, int nombre)
    {
        XmlQueryNodeSequence secuencia = XmlQueryNodeSequence.CreateOrReuse(null);
        XPathNavigator navegador = XmlQueryRuntime.SyncToNavigator(null, nodo);
        // The lookup uses the local name plus a namespace from atomized index 3, the same for
        // every attribute; the result holds zero or one clone.
        if (navegador.MoveToAttribute(runtime.GetAtomizedName(nombre), runtime.GetAtomizedName(3)))
        {
            secuencia.AddClone(navegador);
        }
        return secuencia;
    }

    private static XmlQueryNodeSequence AtributoDe(XmlQueryRuntime runtime, IList<XPathNavigator> nodos, int nombre)
    {
        XmlQueryNodeSequence secuencia = XmlQueryNodeSequence.CreateOrReuse(null);
        XPathNavigator navegador = null;
        for (int i = 0; i < nodos.Count; i++)
        {
            // One navigator is reused and resynced to each node in turn, and AddClone copies it
            // before it moves on.
            navegador = XmlQueryRuntime.SyncToNavigator(navegador, nodos[i]);
            if (navegador.MoveToAttribute(runtime.GetAtomizedName(nombre), runtime.GetAtomizedName(3)))
            {
                secuencia.AddClone(navegador);
            }
        }
        return secuencia;
    }
}
