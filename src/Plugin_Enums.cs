/// <summary>
/// Declares integer-backed enums for camera capture, license checks, sharing buttons, activity
/// results, dialogs, months, ads and game-service states. Every member has an explicit number, so
/// casting an int to one of these types picks the member with that number. Reordering the members
/// leaves their values unchanged. Note that GCCollectionType and GPCollectionType number GLOBAL and
/// FRIENDS the opposite way round: GLOBAL is 1 in the first and 0 in the second. Values from one of
/// them must therefore never be cast straight into the other.
/// </summary>
public enum AN_CameraCaptureType {
    Thumbnail = 0,
    FullSizePhoto = 1,
}

public enum AN_LicenseRequestResult {
    RESULT_LICENSED = 0,
    RESULT_RETRY = 1,
    RESULT_NOT_LICENSED = 2,
    ERROR_CHECK_IN_PROGRESS = 3,
    ERROR_INVALID_PACKAGE_NAME = 4,
    ERROR_INVALID_PUBLIC_KEY = 5,
    ERROR_MISSING_PERMISSION = 6,
    ERROR_NON_MATCHING_UID = 7,
    ERROR_NOT_MARKET_MANAGED = 8,
    ERROR_UNKNOWN = 9,
}

public enum AN_PlusBtnAnnotation {
    ANNOTATION_NONE = 0,
    ANNOTATION_BUBBLE = 1,
    ANNOTATION_INLINE = 2,
}

public enum AN_PlusBtnSize {
    SIZE_SMALL = 0,
    SIZE_MEDIUM = 1,
    SIZE_TALL = 2,
    SIZE_STANDARD = 3,
}

/// <summary>
/// These are the same numbers as Android's Activity result constants, so an OK result is -1 and not
/// 0.
/// </summary>
public enum AdroidActivityResultCodes {
    RESULT_OK = -1,
    RESULT_CANCELED = 0,
    RESULT_FIRST_USER = 1,
}

public enum AndroidDialogResult {
    YES = 0,
    NO = 1,
    RATED = 2,
    REMIND = 3,
    DECLINED = 4,
    CLOSED = 5,
}

/// <summary>
/// Months count from zero, as java.util.Calendar does, so DECEMBER is 11 and not 12.
/// </summary>
public enum AndroidMonth {
    JANUARY = 0,
    FEBRUARY = 1,
    MARCH = 2,
    APRIL = 3,
    MAY = 4,
    JUNE = 5,
    JULY = 6,
    AUGUST = 7,
    SEPTEMBER = 8,
    OCTOBER = 9,
    NOVEMBER = 10,
    DECEMBER = 11,
}

/// <summary>
/// No member is 0, so default(GADBannerSize) and an uninitialised field of this type hold a value
/// that is not named here.
/// </summary>
public enum GADBannerSize {
    BANNER = 1,
    SMART_BANNER = 2,
    FULL_BANNER = 3,
    LEADERBOARD = 4,
    MEDIUM_RECTANGLE = 5,
}

public enum GADInAppResolution {
    RESOLUTION_SUCCESS = 0,
    RESOLUTION_FAILURE = 1,
    RESOLUTION_INVALID_PRODUCT = 2,
    RESOLUTION_CANCELLED = 3,
}

public enum GCBoardTimeSpan {
    ALL_TIME = 2,
    WEEK = 1,
    TODAY = 0,
}

public enum GCCollectionType {
    GLOBAL = 1,
    FRIENDS = 0,
}

public enum GPAchievementState {
    STATE_UNLOCKED = 0,
    STATE_REVEALED = 1,
    STATE_HIDDEN = 2,
}

public enum GPAchievementType {
    TYPE_STANDARD = 0,
    TYPE_INCREMENTAL = 1,
}

public enum GPBoardTimeSpan {
    ALL_TIME = 2,
    WEEK = 1,
    TODAY = 0,
}

public enum GPCollectionType {
    GLOBAL = 0,
    FRIENDS = 1,
}

public enum GPConnectionState {
    STATE_UNCONFIGURED = 0,
    STATE_DISCONNECTED = 1,
    STATE_CONNECTING = 2,
    STATE_CONNECTED = 3,
}

public enum GPGameRequestType {
    TYPE_GIFT = 1,
    TYPE_WISH = 2,
}

public enum GPLogLevel {
    VERBOSE = 0,
    INFO = 1,
    WARNING = 2,
    ERROR = 3,
}

/// <summary>
/// The numbering has gaps: nothing is defined for 8 to 13, and the write and state-key codes start
/// at 2000. A cast from an unlisted int still succeeds but matches no member.
/// </summary>
public enum GP_AppStateStatusCodes {
    STATUS_OK = 0,
    STATUS_INTERNAL_ERROR = 1,
    STATUS_CLIENT_RECONNECT_REQUIRED = 2,
    STATUS_NETWORK_ERROR_STALE_DATA = 3,
    STATUS_NETWORK_ERROR_NO_DATA = 4,
    STATUS_NETWORK_ERROR_OPERATION_DEFERRED = 5,
    STATUS_NETWORK_ERROR_OPERATION_FAILED = 6,
    STATUS_DEVELOPER_ERROR = 7,
    STATUS_INTERRUPTED = 14,
    STATUS_TIMEOUT = 15,
    STATUS_WRITE_OUT_OF_DATE_VERSION = 2000,
    STATUS_WRITE_SIZE_EXCEEDED = 2001,
    STATUS_STATE_KEY_NOT_FOUND = 2002,
    STATUS_STATE_KEY_LIMIT_EXCEEDED = 2003,
}
