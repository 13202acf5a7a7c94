/*
 * Declares the internal Impresoras class, which has no members.
 */
namespace Core.BL.BE {
    using Core.DAL;

    internal class Impresoras {

    }
}
