namespace SuperMartSecurity
{
    /// <summary>
    /// Một mức truy xuất của người dùng trên kho (Id là giá trị lưu trong UserLoginByStock.LevelAccess).
    /// </summary>
    public class LevelAccess
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool IsChecked { get; set; }
    }
}
