/*
 * The four kinds of trade a Trade can record.
 */
namespace BusinessLibrary {
    public enum TradeType {
        Buy,
        Sell,
        Short,
        Cover
    }
}
