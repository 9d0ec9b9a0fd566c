namespace RALMEDEX.Common.Utils
{
    public class HashCode
    {
        // Combines the hash codes of the fields that an object's Equals compares.
        public static int GetHashCodeFromFields(object obj, params object[] fields)
        {
            unchecked
            {
                // unchecked lets the arithmetic wrap, and a null field adds 0. One field hashing
                // to h gives 527 + h.
                int hash = 17;
                foreach (object field in fields)
                {
                    hash = hash * 31 + (field == null ? 0 : field.GetHashCode());
                }
                return hash;
            }
        }
    }
}
