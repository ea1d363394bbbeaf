/*
 * Declares an empty settings class that holds no data or behavior.
 */
namespace ElsaBex
{
    public class ApplicationSettings
    {

    }
}
