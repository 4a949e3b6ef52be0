namespace Keep_It_Safe.FormsNUCs
{
    /// <summary>
    /// Values shared between the forms and the editors. A value of 2 makes CategoryEditor swallow
    /// one Remove or Edit click; nothing sets 2 yet, so both start at 1.
    /// </summary>
    public static class AppVariable
    {
        public static int VarRemove = 1;
        public static int VarEdit = 1;
    }
}
