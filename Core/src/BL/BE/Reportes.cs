/*
 * Holds no members: Reportes defines no behaviour or state.
 */
using Core.DAL;
using Core.Common.ExceptionHandlers;

namespace Core.BL.BE
{
    public class Reportes
    {
    }
}
