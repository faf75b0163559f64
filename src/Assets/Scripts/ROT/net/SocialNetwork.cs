namespace rot.net {
    public enum SocialNetwork {
        Facebook,
        Google,
        Yoyo,
    }
}
