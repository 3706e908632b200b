/*
 * Declares a COM interface, bound by its GUID and IUnknown layout, through which a collection
 * filter's conditions, join mode, sort order and parental-control handling are set and read.
 */
using System.Runtime.InteropServices;

namespace Invelos.DVDProfilerPlugin
{
    [Guid("2E7E8A3D-FAB8-4DFD-955A-D9B1F607A58C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICollectionFilter
    {
        void SetJoinWithOr(bool Value);

        bool GetJoinWithOr();

        void SetSortOrder(int Value);

        int GetSortOrder();

        void SetIgnoreParentalControl(bool Value);

        bool GetIgnoreParentalControl();

        void Clear();

        void AddCondition(int ConditionField, int ConditionType, object ConditionValue);

        string GetID();
    }
}
