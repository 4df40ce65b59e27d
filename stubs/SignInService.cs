// Stand-in for the platform's sign-in service (Google Play on Android), which is not rebuilt here: nobody
// is signed in until a caller signs a user in.
public static class SignInService
{
    public static bool playerSignedIn;
}
