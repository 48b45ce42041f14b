// Stand-in for Microsoft SQL Server and the turnero database: runs the stored procedure NAME as the
// PostgreSQL file procedimientos/NAME.sql, with the call's parameters bound as @name, and keeps
// every result set that the file yields, in order.
using Npgsql;
using NpgsqlTypes;

record Parametro(string Nombre, NpgsqlDbType Tipo, object? Valor);

record Conjunto(List<string> Nombres, List<Type> Tipos, List<object?[]> Filas);

class Procedimientos(string cadena, string carpeta)
{
    readonly NpgsqlDataSource fuente = NpgsqlDataSource.Create(cadena);

    public async Task<List<Conjunto>> Ejecutar(string nombre, List<Parametro> parametros)
    {
        var texto = await File.ReadAllTextAsync(Path.Combine(carpeta, nombre + ".sql"));
        await using var cmd = fuente.CreateCommand(texto);
        foreach (var p in parametros)
            cmd.Parameters.Add(new NpgsqlParameter(p.Nombre, p.Tipo) { Value = p.Valor ?? DBNull.Value });

        var conjuntos = new List<Conjunto>();
        await using var lector = await cmd.ExecuteReaderAsync();
        do
        {
            if (lector.FieldCount == 0) continue;
            var columnas = Enumerable.Range(0, lector.FieldCount);
            var conjunto = new Conjunto(columnas.Select(lector.GetName).ToList(), columnas.Select(lector.GetFieldType).ToList(), new());
            while (await lector.ReadAsync())
                conjunto.Filas.Add(columnas.Select(i => lector.IsDBNull(i) ? null : lector.GetValue(i)).ToArray());
            conjuntos.Add(conjunto);
        } while (await lector.NextResultAsync());
        return conjuntos;
    }
}
