/*
 * Declares one shared, writable flag, RenMove, which starts false.
 */
namespace ConvertWordToEXE4dots
{
    public static class frmPurchase
    {
        public static bool RenMove = false;
    }
}
