using System;
using Dorteza.MiniAccess;

namespace TestMiniAccess.SqlServer
{
    /// <summary>
    /// Entities mapped by the SqlServerTest provider of TestMiniAccess.mdm.xml, with
    /// change-tracked properties as EntityBase expects.
    /// </summary>
    public abstract class TrackedEntity<T> : EntityBase<T> where T : TrackedEntity<T>, new()
    {
        protected TrackedEntity() : base(SqlServerAccessTest.Access) { }

        protected void Set<V>(string property, ref V field, V value)
        {
            if (Equals(field, value)) return;
            if (!IsNew) ChangePropertyValue(property, field);
            field = value;
        }
    }

    public class ProductEntity : TrackedEntity<ProductEntity>
    {
        int productId;
        string name;
        decimal? price;
        DateTime? created;
        byte[] picture;

        public int ProductId { get { return productId; } set { Set("ProductId", ref productId, value); } }
        public string Name { get { return name; } set { Set("Name", ref name, value); } }
        public decimal? Price { get { return price; } set { Set("Price", ref price, value); } }
        public DateTime? Created { get { return created; } set { Set("Created", ref created, value); } }
        public byte[] Picture { get { return picture; } set { Set("Picture", ref picture, value); } }
    }

    /// <summary>
    /// Mapped to Product with its own fetch and delete commands, written as SQL templates.
    /// </summary>
    public class NamedProductEntity : ProductEntity
    {
    }

    public class NoteEntity : TrackedEntity<NoteEntity>
    {
        string code;
        string body;

        public string Code { get { return code; } set { Set("Code", ref code, value); } }
        public string Body { get { return body; } set { Set("Body", ref body, value); } }
    }

    /// <summary>
    /// Its identity column's name holds a space; the mapping keeps Title out of updates.
    /// </summary>
    public class TicketEntity : TrackedEntity<TicketEntity>
    {
        int ticketId;
        string title;
        string status;

        public int TicketId { get { return ticketId; } set { Set("TicketId", ref ticketId, value); } }
        public string Title { get { return title; } set { Set("Title", ref title, value); } }
        public string Status { get { return status; } set { Set("Status", ref status, value); } }
    }

    /// <summary>
    /// Not in the mapping file.
    /// </summary>
    public class UnmappedEntity : TrackedEntity<UnmappedEntity>
    {
    }
}
