/*
 * Gathers every result code the component returns into one int-backed enum. Host codes run 1 to
 * 19, talker client codes 101 to 108, talker call codes 0 to -12, and the component's own codes
 * -20 to -24. Control results are cast straight into this enum, and DalveTo returns its members as
 * int to COM callers, so the values must keep matching what the control produces.
 */
namespace DalveTo
{
    public enum RETURNCODES
    {
        // MINOLORTalker Host return codes
        OLLT_HOST_ERR_DATA_NOT_FOUND = 1,
        OLLT_HOST_ERR_RECORD_REFERENCE_NOT_FOUND = 2,
        OLLT_HOST_ERR_HEADER_TRAILER_MISMATCH = 3,
        OLLT_HOST_ERR_SQL_ENGINE_ERROR = 4,
        OLLT_HOST_ERR_MESSAGE_REQUIRED = 5,
        OLLT_HOST_ERR_REQUEST_INVALID = 6,
        OLLT_HOST_ERR_UNKNOWN_MESSAGE = 7,
        OLLT_HOST_ERR_TRX_INFO_RECORD_NOT_FOUND = 8,
        OLLT_HOST_ERR_TRX_MARKED_CORRUPT = 9,
        OLLT_HOST_ERR_TRX_REJECTED_BY_RULE = 10,
        OLLT_HOST_ERR_UNDO_NOT_APPROPRIATE = 11,
        OLLT_HOST_ERR_TERMINAL_NOT_ACTIVE = 12,
        OLLT_HOST_ERR_SITE_TERMINAL_COMBINATION_NOT_CONFIGURED = 13,
        OLLT_HOST_ERR_CARD_HAS_REPORTED_INCIDENT = 14,
        OLLT_HOST_ERR_CARD_NOT_MARKED_AS_REDEEMABLE = 15,
        OLLT_HOST_ERR_CANNOT_TRANSFER_POINTS_TO_SAME_CARD = 16,
        OLLT_HOST_ERR_TRX_ALREADY_PROCESSED = 17,
        OLLT_HOST_ERR_FUNCTION_DISABLED = 18,
        OLLT_HOST_ERR_TRX_REJECTED_BY_SECURITY_MEASURE = 19,

        // MINOLORTalker Client return codes
        OLLT_OCX_ERR_CANNOT_CONNECT_TO_HOST = 101,
        OLLT_OCX_ERR_SOFTWARE_FAILURE_TRAPPED = 102,
        OLLT_OCX_ERR_WINSOCK_FAILED = 103,
        OLLT_OCX_ERR_RECEIVED_DATA_CORRUPTED_ = 104,
        OLLT_OCX_ERR_TIMEOUT = 105,
        OLLT_OCX_ERR_FAILED_TO_SEND_ALL_DATA = 106,
        OLLT_OCX_ERR_RECEIVED_HEADER_MISMATCH = 107,
        OLLT_OCX_ERR_RECEIVED_TRAILER_MISMATCH = 108,

        // OLLTALKERCLIENT RETURN CODES (as used in OLLT_OCX return values)
        OLLT_ERR_OK = 0,
        OLLT_ERR_TRANSACTION_OPEN = -1,
        OLLT_ERR_TRANSACTION_NOT_OPEN = -2,
        OLLT_ERR_TRANSACTION_MODE_ALREADY_SET = -3,
        OLLT_ERR_INCORRECT_TRANSACTION_MODE = -4,
        OLLT_ERR_TRANSACTION_MODE_NOT_SET = -5,
        OLLT_ERR_MEM_ALLOC = -6,
        OLLT_ERR_BUSY = -7,
        OLLT_ERR_TRANSACTION_ALREADY_SENT = -8,
        OLLT_ERR_INVALID_INDEX = -9,
        OLLT_ERR_BUFFER_TOO_SMALL = -10,
        OLLT_ERR_FILE_CREATION = -11,
        OLLT_ERR_FILE_WRITE = -12,

        // DalveTo
        LORROLIO_ERR_CARDNUMBERFORMAT_WRONG = -20,
        LORROLIO_ERR_EXCEPTION = -21,
        LORROLIO_ERR_UNKNOWN = -22,
        LORROLIO_ERR_WRONG_SITEID = -23,
        LORROLIO_ERR_WRONG_TERMINALID = -24

    }
}
