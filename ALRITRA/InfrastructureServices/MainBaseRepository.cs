/*
 * Builds the SQL column lists for main-database repositories whose column names are snake_case
 * forms of the entity property names, made by ALRITRAConsts.ConvertWord. Select lists alias each
 * column back to its property name so that query rows map onto the entity. Insert and update lists
 * leave out the primary-key property and bind every value as @PropertyName, so the parameter
 * object must have properties with exactly those names.
 */
using ALRITRA.IInfrastructureServices;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// 主数据（SQLite）数据仓储抽象类，列名为属性名经 ALRITRAConsts.ConvertWord 转换后的名称
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    /// <typeparam name="TKey"></typeparam>
    public abstract class MainBaseRepository<TEntity, TKey> : BaseRepository<TEntity, TKey> where TEntity : class
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MainBaseRepository(IDbContext dbContext, string tableName, string[] fields, string primaryKeyName, string primaryKeyAlias)
            : base(dbContext, tableName, fields, primaryKeyName, primaryKeyAlias)
        {
        }

        /// <summary>
        /// 按条件查询全部字段
        /// </summary>
        protected Task<IEnumerable<TEntity>> QueryWhereAsync(string where, object param)
        {
            // The where text is appended as given, so callers build it from GetField names and
            // pass the values through param.
            SelectProperties(_fields, out string fields);
            return QueryAsync("SELECT " + fields + " FROM " + _tableName + " WHERE " + where, param);
        }

        protected override void SelectProperties(string[] fieldArray, out string fields)
        {
            // Each entry is both converted and aliased, e.g. MachineId becomes machine_id AS
            // [MachineId].
            fields = string.Join(", ", fieldArray.Select(o => GetField(o, o)));
        }

        protected override void InsertProperties(string[] fieldArray, out string fields, out string fieldValues)
        {
            // The key property is left out of the insert. For fields Id, MachineId the columns are
            // machine_id and the values are @MachineId.
            var insertFields = fieldArray.Where(o => o != _primaryKeyAlias).ToArray();
            fields = string.Join(", ", insertFields.Select(o => GetField(o)));
            fieldValues = string.Join(", ", insertFields.Select(o => "@" + o));
        }

        protected override void UpdateProperties(string[] fieldArray, out string fieldValues)
        {
            // This yields one assignment per non-key field, e.g. machine_id = @MachineId, joined
            // with commas.
            fieldValues = string.Join(", ", fieldArray.Where(o => o != _primaryKeyAlias).Select(o => GetField(o) + " = @" + o));
        }

        protected override string GetField(string fieldName, string fieldAs = null)
        {
            string field = ALRITRAConsts.ConvertWord(fieldName);
            // With no alias only the bare column is returned, as the insert, update and where
            // builders need.
            return fieldAs == null ? field : field + " AS [" + fieldAs + "]";
        }

        protected override string[] GetFields(string[] fieldNames, IDictionary<string, string> fieldsAs)
        {
            // A field takes its alias only when fieldsAs has an entry for it; otherwise, or when
            // fieldsAs is null, the field comes out as a bare column.
            return fieldNames.Select(o => GetField(o, fieldsAs != null && fieldsAs.ContainsKey(o) ? fieldsAs[o] : null)).ToArray();
        }
    }
}
