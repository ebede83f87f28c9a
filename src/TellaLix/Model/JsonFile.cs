namespace TellaLix.Model
{
    using System;

    /// <summary>
    /// The json file.
    /// </summary>
    [Serializable]
    public class JsonFile
    {
        #region public properties

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Pascal case, unlike the lowercase members around it. A serializer that maps names as
        /// written expects IsImage exactly.
        /// </summary>
        public bool IsImage { get; set; }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        public long size { get; set; }

        /// <summary>
        /// Gets or sets the url.
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// Gets or sets the delete url.
        /// </summary>
        public string delete_url { get; set; }

        /// <summary>
        /// Gets or sets the delete type.
        /// </summary>
        public string delete_type { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether delete with credentials.
        /// </summary>
        public bool delete_with_credentials { get; set; }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public int width { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        public int height { get; set; }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        public string error { get; set; }

        /// <summary>
        /// Kept as spelled. Any serializer that binds by name matches only this exact spelling.
        /// </summary>
        public string Thumnails { get; set; }

        #endregion
    }
}
