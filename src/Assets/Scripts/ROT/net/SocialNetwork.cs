namespace rot.net {
    public enum SocialNetwork {
        Facebook,
        Google,
        Yoyo,
        // the upper-case names some callers use: the same networks (Twitter has no login of its own)
        FACEBOOK = Facebook,
        GOOGLE = Google,
        TWITTER = Yoyo + 1,
    }
}
