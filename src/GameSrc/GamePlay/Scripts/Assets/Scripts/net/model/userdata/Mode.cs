namespace Assets.Scripts.net.model.userdata
{
    // The daily boss challenge kinds as the server numbers them (Challenge.mode).
    public enum Mode
    {
        GuardianChallenge = 0,
        MarksmanChallenge = 1,
        BeautyChallenge = 2
    }
}
