/*
 * Holds integer indexes 0 through 4 that name five essay scoring dimensions. The private
 * constructor keeps the holder from being instantiated.
 */
namespace VelteVel.Services
{
    internal sealed class EssayScoreDimensionConstants
    {
        public const int FOCUS_AND_MEANING = 0;
        public const int CONTENT_AND_DEVELOPMENT = 1;
        public const int ORGANIZATION = 2;
        public const int LANGUAGE_USE_AND_STYLE = 3;
        public const int MECHANICS = 4;

        private EssayScoreDimensionConstants()
        {
        }
    }
}
