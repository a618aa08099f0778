/*
 * Generic CRUD layer that builds SQL text from a table name, a field list and a primary-key
 * column, then runs it through an IDbContext. Subclasses decide how fields are written for SELECT,
 * INSERT and UPDATE by implementing the abstract hooks. Each public operation calls one hook,
 * concatenates the statement and passes it with a parameter object to one of four helpers; each
 * helper opens the context, runs one statement and closes it again. Predicates are applied in
 * memory after every row is fetched, and ordering is appended as raw SQL only after a pattern
 * check. Each synchronous method has an async twin built the same way.
 */
using log4net;
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Data;
using ALRITRA.Entities;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// 数据仓储抽象类
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    /// <typeparam name="TKey"></typeparam>
    public abstract class BaseRepository<TEntity, TKey>: IRepository<TEntity, TKey> where TEntity : class
    {
        #region 属性
        /// <summary>
        /// 锁定行标记，针对MSSQLServer
        /// </summary>
        protected string LockRow { get; } = "";

        /// <summary>
        /// 允许的排序子句格式
        /// </summary>
        private static readonly Regex OrderingPattern = new Regex(@"^[\w\s,\.\[\]]+$");

        /// <summary>
        /// 数据库上下文接口
        /// </summary>
        protected readonly IDbContext _dbContext;

        /// <summary>
        /// 操作表名
        /// </summary>
        protected string _tableName;
        /// <summary>
        /// 查询字段
        /// </summary>
        protected string[] _fields;
        /// <summary>
        /// 主键名称
        /// </summary>
        protected string _primaryKeyName;
        /// <summary>
        /// 主键对象属性名
        /// </summary>
        protected string _primaryKeyAlias;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseRepository(IDbContext dbContext,string tableName, string[] fields,string primaryKeyName, string primaryKeyAlias)
        {
            _dbContext = dbContext;
            // The table name is converted once through ALRITRAConsts.ConvertWord, and every
            // statement below uses this converted form rather than the name the caller passed.
            _tableName = ALRITRAConsts.ConvertWord(tableName);
            _fields = fields;
            // Key column and alias work as a pair: the column goes on the left of each key WHERE
            // clause and the alias becomes the parameter name. With "id"/"Id" the clause reads "id
            // = @Id", so entities given to Delete or Update need a property with the alias's name.
            _primaryKeyName = primaryKeyName;
            _primaryKeyAlias = primaryKeyAlias;
        }

        /// <summary>
        /// 数据库操作上下文
        /// </summary>
        public IDbContext DbContext { get { return _dbContext; } }
        /// <summary>
        /// 获取集合数量
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public long Count(System.Linq.Expressions.Expression<Func<TEntity, bool>> predicate = null)
        {
            string fields, sql;
            // The SelectProperties hook turns _fields into the select list; its exact format (for
            // example column-to-property aliasing) belongs to the subclass.
            SelectProperties(_fields, out fields);
            sql = @"SELECT " + fields + @"
                            FROM
                            " + _tableName;

            // All rows of the table are loaded, and counting happens in memory rather than through
            // SQL COUNT.
            var list = Query(sql);
            if (predicate != null)
            {
                // The expression is compiled to a delegate and run as LINQ-to-objects over the
                // fetched rows. It may therefore use any C# code, not only code that SQL can
                // express.
                list = list.AsQueryable().Where(predicate.Compile());
            }
            // Enumerable.Count returns an int, which widens implicitly to the long return type.
            return list.Count();
        }
        /// <summary>
        /// 获取集合数量
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public async Task<long> CountAsync(System.Linq.Expressions.Expression<Func<TEntity, bool>> predicate = null)
        {
            string fields, sql;
            SelectProperties(_fields, out fields);
            sql = @"SELECT " + fields + @"
                            FROM
                            " + _tableName;

            // Only the fetch is awaited; the predicate filter and the count run synchronously once
            // the rows arrive.
            var list = await QueryAsync(sql);
            if (predicate != null)
            {
                list = list.AsQueryable().Where(predicate.Compile());
            }
            return list.Count();
        }
        /// <summary>
        /// 获取单个对象
        /// </summary>
        /// <param name="pk"></param>
        /// <returns></returns>
        public TEntity Get(TKey pk)
        {
            string fields, sql;
            SelectProperties(_fields, out fields);
            // Unlike Delete and Update, the key value goes into a fixed parameter named PK, so
            // _primaryKeyAlias plays no part here.
            sql = @"SELECT " + fields + @"
                            FROM
                            " + _tableName + @"
                            WHERE " + _primaryKeyName + " = @PK";

            var list = Query(sql, new { PK = pk });
            // SingleOrDefault returns null when no row matches and throws
            // InvalidOperationException when more than one row has the same key.
            return list.SingleOrDefault();
        }
        /// <summary>
        /// 获取单个对象
        /// </summary>
        /// <param name="pk"></param>
        /// <returns></returns>
        public async Task<TEntity> GetAsync(TKey pk)
        {
            string fields, sql;
            SelectProperties(_fields, out fields);
            sql = @"SELECT " + fields + @"
                            FROM
                            " + _tableName + @"
                            WHERE " + _primaryKeyName + " = @PK";

            var list = await QueryAsync(sql, new { PK = pk });
            return list.SingleOrDefault();
        }
        /// <summary>
        /// 批量获取对象
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="ordering"></param>
        /// <returns></returns>
        public IEnumerable<TEntity> GetList(System.Linq.Expressions.Expression<Func<TEntity, bool>> predicate, string ordering)
        {
            string fields, sql;
            SelectProperties(_fields, out fields);
            sql = @"SELECT " + fields + @"
                            FROM
                            " + _tableName;

            // A null or empty ordering skips the check and adds no ORDER BY. Otherwise the whole
            // string must match OrderingPattern: only word characters, whitespace, commas, dots
            // and square brackets are allowed. For example "[Name] DESC, t.Id" passes, while "Id;"
            // throws because of the ';'.
            if (!string.IsNullOrEmpty(ordering) && !OrderingPattern.IsMatch(ordering))
                throw new ArgumentException("Invalid ordering clause.", "ordering");
            if (!string.IsNullOrEmpty(ordering))
                sql += " ORDER BY " + ordering;

            // Sorting happens in SQL and filtering afterwards in memory. Enumerable.Where keeps
            // the incoming order, so the filtered rows stay sorted.
            var list = Query(sql);
            if (predicate != null)
            {
                list = list.AsQueryable().Where(predicate.Compile());
            }
            // With a predicate the result is a deferred Where sequence, so the compiled predicate
            // runs again each time the caller enumerates it.
            return list;
        }

        /// <summary>
        /// 批量获取对象
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="ordering"></param>
        /// <returns></returns>
        public async Task<IEnumerable<TEntity>> GetListAsync(System.Linq.Expressions.Expression<Func<TEntity, bool>> predicate, string ordering)
        {
            string fields, sql;
            SelectProperties(_fields, out fields);
            sql = @"SELECT " + fields + @"
                            FROM
                            " + _tableName;
            // Same validation as GetList: the ordering text is rejected before it can be
            // concatenated into the SQL.
            if (!string.IsNullOrEmpty(ordering) && !OrderingPattern.IsMatch(ordering))
                throw new ArgumentException("Invalid ordering clause.", "ordering");
            if (!string.IsNullOrEmpty(ordering))
                sql += " ORDER BY " + ordering;

            var list = await QueryAsync(sql);
            if (predicate != null)
            {
                list = list.AsQueryable().Where(predicate.Compile());
            }
            return list;
        }
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Insert(TEntity entity)
        {
            string fields, fieldValues;
            // InsertProperties returns two matching lists, the column names and their value
            // placeholders, which fill the two parentheses of the INSERT.
            InsertProperties(_fields, out fields, out fieldValues);
            string sql = @"INSERT INTO " + _tableName + @" 
                            (" + fields + @")
                            VALUES
                            (" + fieldValues + ")";

            // The entity itself is the parameter object, so its properties supply the placeholder
            // values. The result is true only when the context reports more than zero affected
            // rows.
            return ExecuteSql(sql, entity) > 0;
        }
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<bool> InsertAsync(TEntity entity)
        {
            string fields, fieldValues;
            InsertProperties(_fields, out fields, out fieldValues);
            string sql = @"INSERT INTO " + _tableName + @"
                            (" + fields + @")
                            VALUES
                            (" + fieldValues + ")";

            return await ExecuteSqlAsync(sql, entity) > 0;
        }
        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="entitys"></param>
        /// <returns></returns>
        public bool Insert(List<TEntity> entitys)
        {
            string fields, fieldValues;
            InsertProperties(_fields, out fields, out fieldValues);
            string sql = @"INSERT INTO " + _tableName + @"
                            (" + fields + @")
                            VALUES
                            (" + fieldValues + ")";

            // The same single-row INSERT text is used, with the whole list passed as the parameter
            // object. The result is true when the reported count is above zero.
            return ExecuteSql(sql, entitys) > 0;
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="entitys"></param>
        /// <returns></returns>
        public async Task<bool> InsertAsync(List<TEntity> entitys)
        {
            string fields, fieldValues;
            InsertProperties(_fields, out fields, out fieldValues);
            string sql = @"INSERT INTO " + _tableName + @"
                            (" + fields + @")
                            VALUES
                            (" + fieldValues + ")";

            return await ExecuteSqlAsync(sql, entitys) > 0;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Delete(TEntity entity)
        {
            // Only the entity's key property matters here: with "id"/"Id" the statement is "DELETE
            // FROM table WHERE id = @Id".
            string sql = @"DELETE FROM " + _tableName + @" 
                            WHERE " + _primaryKeyName + " = @" + _primaryKeyAlias;

            return ExecuteSql(sql, entity) > 0;
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="entitys"></param>
        /// <returns></returns>
        public bool Delete(List<TEntity> entitys)
        {
            string sql = @"DELETE FROM " + _tableName + @" 
                            WHERE " + _primaryKeyName + " = @" + _primaryKeyAlias;

            // The list is passed as the parameter object for the same single-key DELETE. The
            // result is true when the reported count is above zero.
            return ExecuteSql(sql, entitys) > 0;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<bool> DeleteAsync(TEntity entity)
        {
            string sql = @"DELETE FROM " + _tableName + @" 
                            WHERE " + _primaryKeyName + " = @" + _primaryKeyAlias;

            return await ExecuteSqlAsync(sql, entity) > 0;
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="entitys"></param>
        /// <returns></returns>
        public async Task<bool> DeleteAsync(List<TEntity> entitys)
        {
            string sql = @"DELETE FROM " + _tableName + @" 
                            WHERE " + _primaryKeyName + " = @" + _primaryKeyAlias;

            return await ExecuteSqlAsync(sql, entitys) > 0;
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Update(TEntity entity)
        {
            string fieldValues;
            // UpdateProperties builds the assignment list for SET from _fields. The WHERE clause
            // then selects the row by the key column and the entity's alias property.
            UpdateProperties(_fields, out fieldValues);
            string sql = @"UPDATE " + _tableName + @"
                            SET
                            " + fieldValues + @" 
                            WHERE " + _primaryKeyName + " = @" + _primaryKeyAlias;

            return ExecuteSql(sql, entity) > 0;
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<bool> UpdateAsync(TEntity entity)
        {
            string fieldValues;
            UpdateProperties(_fields, out fieldValues);
            string sql = @"UPDATE " + _tableName + @"
                            SET
                            " + fieldValues + @" 
                            WHERE " + _primaryKeyName + " = @" + _primaryKeyAlias;

            return await ExecuteSqlAsync(sql, entity) > 0;
        }
        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="entitys"></param>
        /// <returns></returns>
        public bool Update(List<TEntity> entitys)
        {
            string fieldValues;
            UpdateProperties(_fields, out fieldValues);
            string sql = @"UPDATE " + _tableName + @"
                            SET
                            " + fieldValues + @" 
                            WHERE " + _primaryKeyName + " = @" + _primaryKeyAlias;

            // The list goes in as the parameter object for the same one-row UPDATE text that
            // Update(TEntity) uses.
            return ExecuteSql(sql, entitys) > 0;
        }
        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="entitys"></param>
        /// <returns></returns>
        public async Task<bool> UpdateAsync(List<TEntity> entitys)
        {
            string fieldValues;
            UpdateProperties(_fields, out fieldValues);
            string sql = @"UPDATE " + _tableName + @"
                            SET
                            " + fieldValues + @" 
                            WHERE " + _primaryKeyName + " = @" + _primaryKeyAlias;

            return await ExecuteSqlAsync(sql, entitys) > 0;
        }

        /// <summary>
        /// Runs one non-query statement between Open and Close and returns the count that Excute
        /// reports. No transaction is passed, unlike the unit-of-work queries in the derived
        /// repositories.
        /// </summary>
        public int ExecuteSql(string sql, object param = null)
        {
            _dbContext.Open();
            int i = _dbContext.Excute(sql, param);
            _dbContext.Close();
            return i;
        }

        
        /// <summary>
        /// Async form of ExecuteSql: the context is opened before the await and closed after it
        /// completes.
        /// </summary>
        public async Task<int> ExecuteSqlAsync(string sql, object param = null)
        {
            _dbContext.Open();
            int i = await _dbContext.ExcuteAsync(sql, param);
            _dbContext.Close();
            return i;
        }

        
        /// <summary>
        /// The read helper used by Count, Get and GetList: it opens the context, queries with the
        /// optional parameter object, closes the context and returns the sequence.
        /// </summary>
        public IEnumerable<TEntity> Query(string sql, object param = null)
        {
            _dbContext.Open();
            IEnumerable<TEntity> entities = _dbContext.Query<TEntity>(sql, param);
            _dbContext.Close();
            return entities;
        }

        
        /// <summary>
        /// Async read helper behind CountAsync, GetAsync and GetListAsync, with the same open,
        /// query and close order as Query.
        /// </summary>
        public async Task<IEnumerable<TEntity>> QueryAsync(string sql, object param = null)
        {
            _dbContext.Open();
            IEnumerable<TEntity> entities = await _dbContext.QueryAsync<TEntity>(sql, param);
            _dbContext.Close();
            return entities;
        }

        /// <summary>
        /// 对数据库操作的属性字段，用于操作字段，例如username需要拼接成username as [UserName]格式
        /// </summary>
        /// <param name="fieldArray">字段名</param>
        /// <param name="fields">返回拼接的字符串</param>
        protected abstract void SelectProperties(string[] fieldArray, out string fields);

        /// <summary>
        /// 对插入数据库的属性字段，用于拼接插入sql语句的批量属性名与属性值
        /// </summary>
        /// <param name="fieldArray">字段名</param>
        /// <param name="fields">字段名拼接的字符串</param>
        /// <param name="fieldValues">字段值拼接的字符串</param>
        protected abstract void InsertProperties(string[] fieldArray, out string fields, out string fieldValues);

        /// <summary>
        /// 对修改数据库的属性字段，用于更新数据库用的属性以及对应的值，并返回对应的属性与属性值
        /// </summary>
        /// <param name="fieldArray">字段名</param>
        /// <param name="fieldValues">更新数据库用的属性以及对应的值</param>
        protected abstract void UpdateProperties(string[] fieldArray, out string fieldValues);

        /// <summary>
        /// 对操作字段进行包括特殊处理，特殊部分由子类实现
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <returns>处理后的属性</returns>
        protected abstract string GetField(string fieldName, string fieldAs = null);
        /// <summary>
        /// Subclass hook that takes field names and a string-to-string dictionary and returns a
        /// string array; how they are combined is defined by the subclass.
        /// </summary>
        protected abstract string[] GetFields(string[] fieldNames, IDictionary<string, string> fieldsAs);
    }
}
