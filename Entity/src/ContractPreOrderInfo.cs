/*
 * Holds an order's ID, decimal price, whole-number ticket amount and integer type code, starting
 * as an empty ID and zeros; setters store values unchecked.
 */
namespace Entity
{
    public class ContractPreOrderInfo
    {
        private string _OrderID = "";
        private decimal _OrderPrice = 0;
        private int _TicketAmt = 0;
        private int _OrderType = 0;

        public string OrderID { get { return _OrderID; } set { _OrderID = value; } }
        public decimal OrderPrice { get { return _OrderPrice; } set { _OrderPrice = value; } }
        public int TicketAmt { get { return _TicketAmt; } set { _TicketAmt = value; } }
        public int OrderType { get { return _OrderType; } set { _OrderType = value; } }
    }
}
