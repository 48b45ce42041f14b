/*
 * Boots the web API: it registers controllers, Swagger generation and one named CORS policy,
 * builds the app, then wires the request pipeline and blocks in Run until shutdown. Swagger
 * endpoints are served only in Development, and forwarded-header processing runs only outside it.
 * Every mapped controller passes through the CORS policy before authorization.
 */
using GalneRa.Controllers;
using GalneRa.Datos;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace GalneRa
{
    internal class Program
    {
         private static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);

            // Add services to the container.
            builder.Services.AddControllers();
            // Learn more about configuring Swagger/OpenAPI at https://aka.ms/aspnetcore/swashbuckle
            builder.Services.AddEndpointsApiExplorer();
            builder.Services.AddSwaggerGen();

            builder.Services.AddCors(options =>
            {
                // Because credentials are allowed, origins have to be listed explicitly rather
                // than opened to any origin. Browsers may cache a preflight answer for 3600
                // seconds, which is one hour.
                options.AddPolicy(name: "MyAllowedOrigins",
                    policy =>
                    {
                        policy.WithOrigins("http://localhost:5267", "http://localhost:5000", "https://localhost:5001", "https://api.lending-portal.example","https://queue.lending-portal.example")
                        .SetIsOriginAllowedToAllowWildcardSubdomains()
                        .AllowAnyHeader()
                        .AllowCredentials()
                        .WithMethods("GET", "PUT", "POST", "DELETE", "OPTIONS")
                        .SetPreflightMaxAge(TimeSpan.FromSeconds(3600));
                    });
            });



            var app = builder.Build();

            // Configure the HTTP request pipeline.
            if (app.Environment.IsDevelopment())
            {
                app.UseSwagger();
                app.UseSwaggerUI();

            }

            if (!app.Environment.IsDevelopment())
            {
                app.UseForwardedHeaders();
            }
            // The name must match the policy registered above. Placing UseCors before
            // UseAuthorization lets it answer preflight OPTIONS requests before the authorization
            // step runs.
            app.UseCors("MyAllowedOrigins");
            app.UseAuthorization();
            app.MapControllers();

            app.Run();

        }

    }
}
