#pragma warning disable 1591
namespace Zalrolor.CFDI_3_2 {
    public static partial class cadenaoriginal_3_2 {
        
        /// <summary>
        /// Dispatches one node to its rule. It picks an index from the node type and, for elements,
        /// the qualified name, then calls the method for that index. Failing a match, it applies
        /// the built-in behaviour: recurse into children, or copy text. Only the runtime and the
        /// context node are passed, so every node is dispatched against the same rule set.
        /// </summary>
        private static void ApplyTemplates(System.Xml.Xsl.Runtime.XmlQueryRuntime aRtm, System.Xml.XPath.XPathNavigator aCtxt) {
            // Only the built-in text copy in the default branch writes through this reference.
            System.Xml.Xsl.Runtime.XmlQueryOutput aOut = ((System.Xml.Xsl.Runtime.XmlQueryOutput)(aRtm.Output));
            // -1 matches no case label, so any node left without an index goes to the default
            // branch.
            int aEventIdx = -1;

            #region Calculate event index
            // Only elements and the root node can select a stylesheet rule. Every other node type
            // skips this switch and keeps -1.
            switch (aCtxt.NodeType) {
                // The same local-name entry can select different rules under different namespaces,
                // so both parts of the name decide the index. Example: local-name entry 106 gives
                // index 134 with namespace entry 391, 129 with 1, 86 with 284, 32 with 127 and 27
                // with 105. Under any other namespace it matches nothing here. The tests hand out
                // indexes from 135 down to 0 in chain order. Because the chain stops at the first
                // success, if two tests ever carried the same pair, the later one could never be
                // reached.
                case System.Xml.XPath.XPathNodeType.Element:
                    // Each test compares the node's local name and namespace URI with entries of
                    // the runtime's atomized name table, given by index (local name first,
                    // namespace second). The first test that succeeds sets the index and ends the
                    // chain. An element matching none keeps -1 and falls to the built-in rule.
                    // Adding a rule means adding a test here and a case below with the same index.
                    if (aRtm.IsQNameEqual(aCtxt, 27, 1)) aEventIdx = 135;
                    else if (aRtm.IsQNameEqual(aCtxt, 106, 391)) aEventIdx = 134;
                    else if (aRtm.IsQNameEqual(aCtxt, 392, 391)) aEventIdx = 133;
                    else if (aRtm.IsQNameEqual(aCtxt, 393, 394)) aEventIdx = 132;
                    else if (aRtm.IsQNameEqual(aCtxt, 375, 1)) aEventIdx = 131;
                    else if (aRtm.IsQNameEqual(aCtxt, 107, 1)) aEventIdx = 130;
                    else if (aRtm.IsQNameEqual(aCtxt, 106, 1)) aEventIdx = 129;
                    else if (aRtm.IsQNameEqual(aCtxt, 32, 1)) aEventIdx = 128;
                    else if (aRtm.IsQNameEqual(aCtxt, 322, 369)) aEventIdx = 127;
                    else if (aRtm.IsQNameEqual(aCtxt, 314, 369)) aEventIdx = 126;
                    else if (aRtm.IsQNameEqual(aCtxt, 31, 369)) aEventIdx = 125;
                    else if (aRtm.IsQNameEqual(aCtxt, 311, 369)) aEventIdx = 124;
                    else if (aRtm.IsQNameEqual(aCtxt, 310, 369)) aEventIdx = 123;
                    else if (aRtm.IsQNameEqual(aCtxt, 21, 369)) aEventIdx = 122;
                    else if (aRtm.IsQNameEqual(aCtxt, 370, 369)) aEventIdx = 121;
                    else if (aRtm.IsQNameEqual(aCtxt, 20, 369)) aEventIdx = 120;
                    else if (aRtm.IsQNameEqual(aCtxt, 395, 369)) aEventIdx = 119;
                    else if (aRtm.IsQNameEqual(aCtxt, 179, 329)) aEventIdx = 118;
                    else if (aRtm.IsQNameEqual(aCtxt, 168, 329)) aEventIdx = 117;
                    else if (aRtm.IsQNameEqual(aCtxt, 363, 329)) aEventIdx = 116;
                    else if (aRtm.IsQNameEqual(aCtxt, 362, 329)) aEventIdx = 115;
                    else if (aRtm.IsQNameEqual(aCtxt, 360, 329)) aEventIdx = 114;
                    else if (aRtm.IsQNameEqual(aCtxt, 330, 329)) aEventIdx = 113;
                    else if (aRtm.IsQNameEqual(aCtxt, 177, 329)) aEventIdx = 112;
                    else if (aRtm.IsQNameEqual(aCtxt, 167, 329)) aEventIdx = 111;
                    else if (aRtm.IsQNameEqual(aCtxt, 346, 329)) aEventIdx = 110;
                    else if (aRtm.IsQNameEqual(aCtxt, 345, 329)) aEventIdx = 109;
                    else if (aRtm.IsQNameEqual(aCtxt, 183, 329)) aEventIdx = 108;
                    else if (aRtm.IsQNameEqual(aCtxt, 347, 329)) aEventIdx = 107;
                    else if (aRtm.IsQNameEqual(aCtxt, 172, 329)) aEventIdx = 106;
                    else if (aRtm.IsQNameEqual(aCtxt, 165, 329)) aEventIdx = 105;
                    else if (aRtm.IsQNameEqual(aCtxt, 339, 329)) aEventIdx = 104;
                    else if (aRtm.IsQNameEqual(aCtxt, 21, 329)) aEventIdx = 103;
                    else if (aRtm.IsQNameEqual(aCtxt, 332, 329)) aEventIdx = 102;
                    else if (aRtm.IsQNameEqual(aCtxt, 20, 329)) aEventIdx = 101;
                    else if (aRtm.IsQNameEqual(aCtxt, 396, 329)) aEventIdx = 100;
                    else if (aRtm.IsQNameEqual(aCtxt, 322, 309)) aEventIdx = 99;
                    else if (aRtm.IsQNameEqual(aCtxt, 314, 309)) aEventIdx = 98;
                    else if (aRtm.IsQNameEqual(aCtxt, 31, 309)) aEventIdx = 97;
                    else if (aRtm.IsQNameEqual(aCtxt, 311, 309)) aEventIdx = 96;
                    else if (aRtm.IsQNameEqual(aCtxt, 310, 309)) aEventIdx = 95;
                    else if (aRtm.IsQNameEqual(aCtxt, 21, 309)) aEventIdx = 94;
                    else if (aRtm.IsQNameEqual(aCtxt, 20, 309)) aEventIdx = 93;
                    else if (aRtm.IsQNameEqual(aCtxt, 395, 309)) aEventIdx = 92;
                    else if (aRtm.IsQNameEqual(aCtxt, 299, 296)) aEventIdx = 91;
                    else if (aRtm.IsQNameEqual(aCtxt, 295, 296)) aEventIdx = 90;
                    else if (aRtm.IsQNameEqual(aCtxt, 397, 296)) aEventIdx = 89;
                    else if (aRtm.IsQNameEqual(aCtxt, 398, 399)) aEventIdx = 88;
                    else if (aRtm.IsQNameEqual(aCtxt, 400, 401)) aEventIdx = 87;
                    else if (aRtm.IsQNameEqual(aCtxt, 106, 284)) aEventIdx = 86;
                    else if (aRtm.IsQNameEqual(aCtxt, 283, 284)) aEventIdx = 85;
                    else if (aRtm.IsQNameEqual(aCtxt, 402, 284)) aEventIdx = 84;
                    else if (aRtm.IsQNameEqual(aCtxt, 264, 259)) aEventIdx = 83;
                    else if (aRtm.IsQNameEqual(aCtxt, 263, 259)) aEventIdx = 82;
                    else if (aRtm.IsQNameEqual(aCtxt, 262, 259)) aEventIdx = 81;
                    else if (aRtm.IsQNameEqual(aCtxt, 260, 259)) aEventIdx = 80;
                    else if (aRtm.IsQNameEqual(aCtxt, 258, 259)) aEventIdx = 79;
                    else if (aRtm.IsQNameEqual(aCtxt, 403, 259)) aEventIdx = 78;
                    else if (aRtm.IsQNameEqual(aCtxt, 255, 256)) aEventIdx = 77;
                    else if (aRtm.IsQNameEqual(aCtxt, 404, 256)) aEventIdx = 76;
                    else if (aRtm.IsQNameEqual(aCtxt, 252, 250)) aEventIdx = 75;
                    else if (aRtm.IsQNameEqual(aCtxt, 249, 250)) aEventIdx = 74;
                    else if (aRtm.IsQNameEqual(aCtxt, 405, 250)) aEventIdx = 73;
                    else if (aRtm.IsQNameEqual(aCtxt, 247, 244)) aEventIdx = 72;
                    else if (aRtm.IsQNameEqual(aCtxt, 246, 244)) aEventIdx = 71;
                    else if (aRtm.IsQNameEqual(aCtxt, 245, 244)) aEventIdx = 70;
                    else if (aRtm.IsQNameEqual(aCtxt, 22, 244)) aEventIdx = 69;
                    else if (aRtm.IsQNameEqual(aCtxt, 406, 244)) aEventIdx = 68;
                    else if (aRtm.IsQNameEqual(aCtxt, 32, 241)) aEventIdx = 67;
                    else if (aRtm.IsQNameEqual(aCtxt, 22, 241)) aEventIdx = 66;
                    else if (aRtm.IsQNameEqual(aCtxt, 407, 241)) aEventIdx = 65;
                    else if (aRtm.IsQNameEqual(aCtxt, 408, 409)) aEventIdx = 64;
                    else if (aRtm.IsQNameEqual(aCtxt, 233, 226)) aEventIdx = 63;
                    else if (aRtm.IsQNameEqual(aCtxt, 232, 226)) aEventIdx = 62;
                    else if (aRtm.IsQNameEqual(aCtxt, 225, 226)) aEventIdx = 61;
                    else if (aRtm.IsQNameEqual(aCtxt, 410, 226)) aEventIdx = 60;
                    else if (aRtm.IsQNameEqual(aCtxt, 224, 188)) aEventIdx = 59;
                    else if (aRtm.IsQNameEqual(aCtxt, 223, 188)) aEventIdx = 58;
                    else if (aRtm.IsQNameEqual(aCtxt, 222, 188)) aEventIdx = 57;
                    else if (aRtm.IsQNameEqual(aCtxt, 192, 188)) aEventIdx = 56;
                    else if (aRtm.IsQNameEqual(aCtxt, 220, 188)) aEventIdx = 55;
                    else if (aRtm.IsQNameEqual(aCtxt, 215, 188)) aEventIdx = 54;
                    else if (aRtm.IsQNameEqual(aCtxt, 214, 188)) aEventIdx = 53;
                    else if (aRtm.IsQNameEqual(aCtxt, 191, 188)) aEventIdx = 52;
                    else if (aRtm.IsQNameEqual(aCtxt, 190, 188)) aEventIdx = 51;
                    else if (aRtm.IsQNameEqual(aCtxt, 189, 188)) aEventIdx = 50;
                    else if (aRtm.IsQNameEqual(aCtxt, 193, 188)) aEventIdx = 49;
                    else if (aRtm.IsQNameEqual(aCtxt, 187, 188)) aEventIdx = 48;
                    else if (aRtm.IsQNameEqual(aCtxt, 411, 188)) aEventIdx = 47;
                    else if (aRtm.IsQNameEqual(aCtxt, 183, 166)) aEventIdx = 46;
                    else if (aRtm.IsQNameEqual(aCtxt, 169, 166)) aEventIdx = 45;
                    else if (aRtm.IsQNameEqual(aCtxt, 179, 166)) aEventIdx = 44;
                    else if (aRtm.IsQNameEqual(aCtxt, 168, 166)) aEventIdx = 43;
                    else if (aRtm.IsQNameEqual(aCtxt, 177, 166)) aEventIdx = 42;
                    else if (aRtm.IsQNameEqual(aCtxt, 167, 166)) aEventIdx = 41;
                    else if (aRtm.IsQNameEqual(aCtxt, 172, 166)) aEventIdx = 40;
                    else if (aRtm.IsQNameEqual(aCtxt, 165, 166)) aEventIdx = 39;
                    else if (aRtm.IsQNameEqual(aCtxt, 396, 166)) aEventIdx = 38;
                    else if (aRtm.IsQNameEqual(aCtxt, 140, 141)) aEventIdx = 37;
                    else if (aRtm.IsQNameEqual(aCtxt, 412, 141)) aEventIdx = 36;
                    else if (aRtm.IsQNameEqual(aCtxt, 132, 133)) aEventIdx = 35;
                    else if (aRtm.IsQNameEqual(aCtxt, 413, 133)) aEventIdx = 34;
                    else if (aRtm.IsQNameEqual(aCtxt, 414, 415)) aEventIdx = 33;
                    else if (aRtm.IsQNameEqual(aCtxt, 106, 127)) aEventIdx = 32;
                    else if (aRtm.IsQNameEqual(aCtxt, 416, 127)) aEventIdx = 31;
                    else if (aRtm.IsQNameEqual(aCtxt, 417, 418)) aEventIdx = 30;
                    else if (aRtm.IsQNameEqual(aCtxt, 104, 105)) aEventIdx = 29;
                    else if (aRtm.IsQNameEqual(aCtxt, 107, 105)) aEventIdx = 28;
                    else if (aRtm.IsQNameEqual(aCtxt, 106, 105)) aEventIdx = 27;
                    else if (aRtm.IsQNameEqual(aCtxt, 37, 105)) aEventIdx = 26;
                    else if (aRtm.IsQNameEqual(aCtxt, 34, 105)) aEventIdx = 25;
                    else if (aRtm.IsQNameEqual(aCtxt, 419, 105)) aEventIdx = 24;
                    else if (aRtm.IsQNameEqual(aCtxt, 420, 98)) aEventIdx = 23;
                    else if (aRtm.IsQNameEqual(aCtxt, 421, 84)) aEventIdx = 22;
                    else if (aRtm.IsQNameEqual(aCtxt, 422, 79)) aEventIdx = 21;
                    else if (aRtm.IsQNameEqual(aCtxt, 423, 424)) aEventIdx = 20;
                    else if (aRtm.IsQNameEqual(aCtxt, 425, 426)) aEventIdx = 19;
                    else if (aRtm.IsQNameEqual(aCtxt, 427, 428)) aEventIdx = 18;
                    else if (aRtm.IsQNameEqual(aCtxt, 37, 57)) aEventIdx = 17;
                    else if (aRtm.IsQNameEqual(aCtxt, 45, 57)) aEventIdx = 16;
                    else if (aRtm.IsQNameEqual(aCtxt, 36, 57)) aEventIdx = 15;
                    else if (aRtm.IsQNameEqual(aCtxt, 22, 57)) aEventIdx = 14;
                    else if (aRtm.IsQNameEqual(aCtxt, 429, 57)) aEventIdx = 13;
                    else if (aRtm.IsQNameEqual(aCtxt, 37, 44)) aEventIdx = 12;
                    else if (aRtm.IsQNameEqual(aCtxt, 45, 44)) aEventIdx = 11;
                    else if (aRtm.IsQNameEqual(aCtxt, 36, 44)) aEventIdx = 10;
                    else if (aRtm.IsQNameEqual(aCtxt, 22, 44)) aEventIdx = 9;
                    else if (aRtm.IsQNameEqual(aCtxt, 429, 44)) aEventIdx = 8;
                    else if (aRtm.IsQNameEqual(aCtxt, 24, 1)) aEventIdx = 7;
                    else if (aRtm.IsQNameEqual(aCtxt, 37, 1)) aEventIdx = 6;
                    else if (aRtm.IsQNameEqual(aCtxt, 34, 1)) aEventIdx = 5;
                    else if (aRtm.IsQNameEqual(aCtxt, 23, 1)) aEventIdx = 4;
                    else if (aRtm.IsQNameEqual(aCtxt, 22, 1)) aEventIdx = 3;
                    else if (aRtm.IsQNameEqual(aCtxt, 21, 1)) aEventIdx = 2;
                    else if (aRtm.IsQNameEqual(aCtxt, 20, 1)) aEventIdx = 1;
                    else if (aRtm.IsQNameEqual(aCtxt, 0, 1)) aEventIdx = 0;
                    // Control leaves the switch here whether or not a test matched. C# forbids
                    // falling through into the Root case, so this break is required, and an
                    // unmatched element reaches the second switch still holding -1.
                    break;
                // A tree has one root node, so no name test is needed, and every root navigator
                // gets the same rule.
                case System.Xml.XPath.XPathNodeType.Root:
                    // 136 is one above the highest element index, 135, so the root can never share
                    // a case with an element rule.
                    aEventIdx = 136;
                    break;
            }
            #endregion
            // Only the default branch uses this iterator. ContentIterator is a struct, so this
            // default value cannot be iterated until Create runs.
            System.Xml.Xsl.Runtime.ContentIterator aCtxtIter = default(System.Xml.Xsl.Runtime.ContentIterator);

            // Each index calls exactly one method and then breaks. Indexes 0 to 136 must stay in
            // step with the values assigned above, or a node silently runs another node's rule.
            switch (aEventIdx) {
                // Index 0 comes from the pair (0, 1), the last test in the chain, so an element is
                // compared against every other pair before this one.
                case 0:
                    aec(aRtm, aCtxt);
                    break;
                case 1:
                    aed(aRtm, aCtxt);
                    break;
                case 2:
                    aee(aRtm, aCtxt);
                    break;
                case 3:
                    aef(aRtm, aCtxt);
                    break;
                case 4:
                    aeg(aRtm, aCtxt);
                    break;
                case 5:
                    aeh(aRtm, aCtxt);
                    break;
                case 6:
                    aei(aRtm, aCtxt);
                    break;
                case 7:
                    aej(aRtm, aCtxt);
                    break;
                // Indexes 8 to 12 and 13 to 17 come from the same five local-name entries, 429,
                // 22, 36, 45 and 37, under namespace entries 44 and 57 respectively. Identically
                // named elements in those two namespaces therefore run separate methods, and
                // changing one group's rule does not affect the other.
                case 8:
                    aek(aRtm, aCtxt);
                    break;
                case 9:
                    ael(aRtm, aCtxt);
                    break;
                case 10:
                    aem(aRtm, aCtxt);
                    break;
                case 11:
                    aen(aRtm, aCtxt);
                    break;
                case 12:
                    aeo(aRtm, aCtxt);
                    break;
                case 13:
                    aep(aRtm, aCtxt);
                    break;
                case 14:
                    aeq(aRtm, aCtxt);
                    break;
                case 15:
                    aer(aRtm, aCtxt);
                    break;
                case 16:
                    aes(aRtm, aCtxt);
                    break;
                case 17:
                    aet(aRtm, aCtxt);
                    break;
                // Indexes 18 to 23 each come from a namespace entry that appears in just one test
                // of the chain: 428, 426, 424, 79, 84 and 98. Each of those namespaces has exactly
                // one element with a rule, and its other elements fall to the built-in branch.
                case 18:
                    aeu(aRtm, aCtxt);
                    break;
                case 19:
                    aev(aRtm, aCtxt);
                    break;
                case 20:
                    aew(aRtm, aCtxt);
                    break;
                case 21:
                    aex(aRtm, aCtxt);
                    break;
                case 22:
                    aey(aRtm, aCtxt);
                    break;
                case 23:
                    aez(aRtm, aCtxt);
                    break;
                // Indexes 24 to 29 all use namespace entry 105. Four of their local-name entries,
                // 34, 37, 106 and 107, also have rules under namespace entry 1 (indexes 5, 6, 129
                // and 130), so the namespace alone decides which of each pair runs.
                case 24:
                    afa(aRtm, aCtxt);
                    break;
                case 25:
                    afb(aRtm, aCtxt);
                    break;
                case 26:
                    afc(aRtm, aCtxt);
                    break;
                case 27:
                    afd(aRtm, aCtxt);
                    break;
                case 28:
                    afe(aRtm, aCtxt);
                    break;
                case 29:
                    aff(aRtm, aCtxt);
                    break;
                // Indexes 30 to 37 come from five namespace entries: 418, 127, 415, 133 and 141.
                // Entries 127, 133 and 141 each have two tests, and 418 and 415 have one each.
                case 30:
                    afg(aRtm, aCtxt);
                    break;
                case 31:
                    afh(aRtm, aCtxt);
                    break;
                case 32:
                    afi(aRtm, aCtxt);
                    break;
                case 33:
                    afj(aRtm, aCtxt);
                    break;
                case 34:
                    afk(aRtm, aCtxt);
                    break;
                case 35:
                    afl(aRtm, aCtxt);
                    break;
                case 36:
                    afm(aRtm, aCtxt);
                    break;
                case 37:
                    afn(aRtm, aCtxt);
                    break;
                // Indexes 38 to 46 use namespace entry 166, and indexes 100 to 118 use namespace
                // entry 329. Every local-name entry of the 166 group except 169 also appears in
                // the 329 group, which adds eleven more. Elements named by entry 169 therefore
                // have a rule only under namespace 166, and take the built-in branch under 329.
                case 38:
                    afo(aRtm, aCtxt);
                    break;
                case 39:
                    afp(aRtm, aCtxt);
                    break;
                case 40:
                    afq(aRtm, aCtxt);
                    break;
                case 41:
                    afr(aRtm, aCtxt);
                    break;
                case 42:
                    afs(aRtm, aCtxt);
                    break;
                case 43:
                    aft(aRtm, aCtxt);
                    break;
                case 44:
                    afu(aRtm, aCtxt);
                    break;
                case 45:
                    afv(aRtm, aCtxt);
                    break;
                case 46:
                    afw(aRtm, aCtxt);
                    break;
                // Indexes 47 to 59 are thirteen tests under namespace entry 188. None of their
                // local-name entries (411, 187, 193, 189 to 192, 214, 215, 220 and 222 to 224)
                // occurs under any other namespace in the chain.
                case 47:
                    afx(aRtm, aCtxt);
                    break;
                case 48:
                    afy(aRtm, aCtxt);
                    break;
                case 49:
                    afz(aRtm, aCtxt);
                    break;
                case 50:
                    aga(aRtm, aCtxt);
                    break;
                case 51:
                    agb(aRtm, aCtxt);
                    break;
                case 52:
                    agc(aRtm, aCtxt);
                    break;
                case 53:
                    agd(aRtm, aCtxt);
                    break;
                case 54:
                    age(aRtm, aCtxt);
                    break;
                case 55:
                    agf(aRtm, aCtxt);
                    break;
                case 56:
                    agg(aRtm, aCtxt);
                    break;
                case 57:
                    agh(aRtm, aCtxt);
                    break;
                case 58:
                    agi(aRtm, aCtxt);
                    break;
                case 59:
                    agj(aRtm, aCtxt);
                    break;
                // Indexes 60 to 63 use namespace entry 226 with local-name entries 410, 225, 232
                // and 233. Index 64 comes alone from the pair (408, 409).
                case 60:
                    agk(aRtm, aCtxt);
                    break;
                case 61:
                    agl(aRtm, aCtxt);
                    break;
                case 62:
                    agm(aRtm, aCtxt);
                    break;
                case 63:
                    agn(aRtm, aCtxt);
                    break;
                case 64:
                    ago(aRtm, aCtxt);
                    break;
                case 65:
                    agp(aRtm, aCtxt);
                    break;
                // Like entry 106, local-name entry 22 has rules under five namespaces. It selects
                // index 3 under namespace entry 1, 9 under 44, 14 under 57, 66 under 241 and 69
                // under 244.
                case 66:
                    agq(aRtm, aCtxt);
                    break;
                case 67:
                    agr(aRtm, aCtxt);
                    break;
                case 68:
                    ags(aRtm, aCtxt);
                    break;
                case 69:
                    agt(aRtm, aCtxt);
                    break;
                case 70:
                    agu(aRtm, aCtxt);
                    break;
                case 71:
                    agv(aRtm, aCtxt);
                    break;
                case 72:
                    agw(aRtm, aCtxt);
                    break;
                // Indexes 73 to 83 cover three namespace entries: 250 for indexes 73 to 75, 256
                // for 76 and 77, and 259 for 78 to 83.
                case 73:
                    agx(aRtm, aCtxt);
                    break;
                case 74:
                    agy(aRtm, aCtxt);
                    break;
                case 75:
                    agz(aRtm, aCtxt);
                    break;
                case 76:
                    aha(aRtm, aCtxt);
                    break;
                case 77:
                    ahb(aRtm, aCtxt);
                    break;
                case 78:
                    ahc(aRtm, aCtxt);
                    break;
                case 79:
                    ahd(aRtm, aCtxt);
                    break;
                case 80:
                    ahe(aRtm, aCtxt);
                    break;
                case 81:
                    ahf(aRtm, aCtxt);
                    break;
                case 82:
                    ahg(aRtm, aCtxt);
                    break;
                case 83:
                    ahh(aRtm, aCtxt);
                    break;
                // Indexes 84 to 91 use namespace entries 284 (84 to 86), 401 (87), 399 (88) and
                // 296 (89 to 91). Index 86 is local-name entry 106 again, the same local name as
                // index 129 under namespace 1.
                case 84:
                    ahi(aRtm, aCtxt);
                    break;
                case 85:
                    ahj(aRtm, aCtxt);
                    break;
                case 86:
                    ahk(aRtm, aCtxt);
                    break;
                case 87:
                    ahl(aRtm, aCtxt);
                    break;
                case 88:
                    ahm(aRtm, aCtxt);
                    break;
                case 89:
                    ahn(aRtm, aCtxt);
                    break;
                case 90:
                    aho(aRtm, aCtxt);
                    break;
                case 91:
                    ahp(aRtm, aCtxt);
                    break;
                // Indexes 92 to 99 use namespace entry 309, and indexes 119 to 127 use namespace
                // entry 369, with the same local-name entries. The one exception is 370 (index
                // 121), which exists only under 369, so an element named by entry 370 in namespace
                // 309 takes the built-in branch.
                case 92:
                    ahq(aRtm, aCtxt);
                    break;
                case 93:
                    ahr(aRtm, aCtxt);
                    break;
                case 94:
                    ahs(aRtm, aCtxt);
                    break;
                case 95:
                    aht(aRtm, aCtxt);
                    break;
                case 96:
                    ahu(aRtm, aCtxt);
                    break;
                case 97:
                    ahv(aRtm, aCtxt);
                    break;
                case 98:
                    ahw(aRtm, aCtxt);
                    break;
                case 99:
                    ahx(aRtm, aCtxt);
                    break;
                case 100:
                    ahy(aRtm, aCtxt);
                    break;
                // Local-name entries 20 and 21 each have rules in four namespaces. Entry 20 gives
                // indexes 1, 93, 101 and 120, and entry 21 gives 2, 94, 103 and 122.
                case 101:
                    ahz(aRtm, aCtxt);
                    break;
                case 102:
                    aia(aRtm, aCtxt);
                    break;
                case 103:
                    aib(aRtm, aCtxt);
                    break;
                case 104:
                    aic(aRtm, aCtxt);
                    break;
                case 105:
                    aid(aRtm, aCtxt);
                    break;
                case 106:
                    aie(aRtm, aCtxt);
                    break;
                case 107:
                    aif(aRtm, aCtxt);
                    break;
                case 108:
                    aig(aRtm, aCtxt);
                    break;
                case 109:
                    aih(aRtm, aCtxt);
                    break;
                case 110:
                    aii(aRtm, aCtxt);
                    break;
                case 111:
                    aij(aRtm, aCtxt);
                    break;
                case 112:
                    aik(aRtm, aCtxt);
                    break;
                case 113:
                    ail(aRtm, aCtxt);
                    break;
                case 114:
                    aim(aRtm, aCtxt);
                    break;
                case 115:
                    ain(aRtm, aCtxt);
                    break;
                case 116:
                    aio(aRtm, aCtxt);
                    break;
                case 117:
                    aip(aRtm, aCtxt);
                    break;
                case 118:
                    aiq(aRtm, aCtxt);
                    break;
                case 119:
                    air(aRtm, aCtxt);
                    break;
                case 120:
                    ais(aRtm, aCtxt);
                    break;
                case 121:
                    ait(aRtm, aCtxt);
                    break;
                case 122:
                    aiu(aRtm, aCtxt);
                    break;
                case 123:
                    aiv(aRtm, aCtxt);
                    break;
                case 124:
                    aiw(aRtm, aCtxt);
                    break;
                case 125:
                    aix(aRtm, aCtxt);
                    break;
                case 126:
                    aiy(aRtm, aCtxt);
                    break;
                case 127:
                    aiz(aRtm, aCtxt);
                    break;
                // Namespace entry 1 has thirteen tests, split between indexes 0 to 7 at the end of
                // the chain and indexes 128 to 131 and 135 near its start. The gap comes from the
                // chain order, not from the names, and does not change which pair selects which
                // method.
                case 128:
                    aja(aRtm, aCtxt);
                    break;
                case 129:
                    ajb(aRtm, aCtxt);
                    break;
                case 130:
                    ajc(aRtm, aCtxt);
                    break;
                case 131:
                    ajd(aRtm, aCtxt);
                    break;
                // Namespace entry 394 has a rule for one local-name entry, 393 (index 132).
                // Namespace entry 391 has rules for two, 392 and 106 (indexes 133 and 134).
                case 132:
                    aje(aRtm, aCtxt);
                    break;
                case 133:
                    ajf(aRtm, aCtxt);
                    break;
                case 134:
                    ajg(aRtm, aCtxt);
                    break;
                // Index 135 comes from the first test, (27, 1), so an element with that name is
                // matched after one comparison. An element reaching index 0 needs all 136
                // comparisons, and an unmatched element also runs all 136 before falling to -1.
                case 135:
                    ajh(aRtm, aCtxt);
                    break;
                // The only index not produced by the name chain; it is assigned for the root node
                // alone.
                case 136:
                    // aeb gets the same runtime and navigator arguments as every other rule. Here
                    // the navigator is positioned on the root, so any walk that starts from it
                    // begins at the top of the tree.
                    aeb(aRtm, aCtxt);
                    // After a rule returns, the dispatcher does nothing more for this node. The
                    // built-in recursion and text copy never run in addition to a rule, so
                    // children of a matched node are visited only if that rule visits them itself.
                    break;
                // Built-in rule for nodes that no stylesheet rule matched. Unmatched elements keep
                // index -1 and land here. So do attribute, namespace, text, whitespace,
                // processing-instruction and comment nodes, which never get an index. The shift
                // turns the XPathNodeType value into a single bit: Root 0, Element 1, Attribute 2,
                // Namespace 3, Text 4, SignificantWhitespace 5, Whitespace 6,
                // ProcessingInstruction 7, Comment 8. Mask 508 (binary 111111100) holds bits 2
                // through 8. So the first test is true only for Root and Element, and those nodes
                // are walked child by child. Root never actually reaches this branch, because it
                // always maps to index 136.
                default:
                    
            // Stream content
            if (((1 << ((int)(aCtxt.NodeType))) 
                        & 508) == 0) {
                // Create must run before MoveNext. The iterator yields the element's child
                // content, not its attributes.
                aCtxtIter.Create(aCtxt);
                // An element with no child content makes MoveNext return false at once, so the
                // loop body never runs and the element adds nothing. The unmatched element's own
                // tag and attributes are not written by this loop either; only what its children
                // produce reaches the output.
                while (aCtxtIter.MoveNext()) {
                    // Each child goes back through this dispatcher, so a descendant with its own
                    // rule still gets that rule under an unmatched parent. Stack depth grows by
                    // one frame for each level of nested unmatched elements.
                    ApplyTemplates(aRtm, aCtxtIter.Current);
                }
            }
            else if (((1 << ((int)(aCtxt.NodeType))) 
                        & 395) == 0) {
                // Mask 395 (binary 110001011) holds Root, Element, Namespace,
                // ProcessingInstruction and Comment. So this branch runs only for Attribute, Text,
                // SignificantWhitespace and Whitespace nodes, and copies their string value
                // unchanged. Example for a text node: 1 << 4 is 16, 16 & 508 is 16 so there is no
                // recursion, and 16 & 395 is 0 so the value is written. Example for a comment: 1
                // << 8 is 256, which is nonzero against both masks, so nothing is written.
                // Namespace and processing-instruction nodes likewise produce no output.
                // Whitespace nodes are written too, so any whitespace text present in the
                // navigator's tree reaches the output.
                aOut.WriteString(aCtxt.Value);
            }

                    // Leaving the default branch ends the method. Whichever branch ran,
                    // ApplyTemplates returns nothing, and its only effect is what the chosen rule
                    // or the built-in copy did through the runtime.
                    break;
            }
        }
    }
}
#pragma warning restore 1591
