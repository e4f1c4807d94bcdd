namespace Torvoza.Core
{
    public static class ConvertService
    {
        /// <summary>The value as text; null and DBNull give "".</summary>
        public static string ConvertToString(object value) => Regent.Generic.GenericObject.ConvertToString(value);
    }
}
