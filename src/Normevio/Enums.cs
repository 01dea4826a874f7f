namespace Normevio
{
    public enum FPChangeType
    {
        Cash, //дребни пари
        SameAsPayment,
        ForeignCurrency,
    }

    public enum FPLibError
    {
        /// <summary>
        /// Codes other than success start at 256, so they can be told apart from a byte-sized
        /// value.
        /// </summary>
        SUCCESS = 0,            //The function is executed succesfully

        UNDEFINED = 256,        //Undefined error
        BAD_INPUT_DATA,         //Incorrect input parameters
        /// <summary>
        /// Explicit values pin the numeric codes; members without one continue from the previous
        /// member, so NACK is 259.
        /// </summary>
        TIMEOUT = 258,          //The timeout for answer from the device is elapsed 
        NACK,                   //Not Acknowledge response received from the device
        CRC,                    //Incorrect CRC code
        BAD_RECEIPT,            //Interrupted receipt
        BAD_RESPONSE,           //Bad response structure
        RETRIED = 263,          //Error occurs after retrying number of times operation

        /// <summary>
        /// 264 and 268 have no member here.
        /// </summary>
        NO_PRINTER = 265, 	    //Printing device is corupted
        PRINTER_BUSY,           //Printing device is busy
        NBL_NOT_SAME,           //NBL parameter is not same in query

        BUSY_TIMEOUT = 269,     //Time out occurs when communicate with fiscal printers
        UNKNOWN_DEVICE,         //Some of the functions recognized as printer devices only
        PORT_NOT_OPEN,          //Port is not open
        PAPER_EMPTY,            //Paper is empty
    }
    public enum FPPaymentType
    {
        Cash,
        Card,
        Cheque,
        Coupon,
        ForeignCurrency
    }

    public enum FPTextAlign
    {
        Center,
        Right,
        Left
    }
}
